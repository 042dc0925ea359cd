/*
 * Copies a screen region into a new bitmap sized to the selection and saves it as a BMP file;
 * using blocks dispose both the Graphics object and the bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;
namespace velvaBex
{
    class ScreenShot
    {
        public static void CaptureImage(Point SourcePoint, Point DestinationPoint, Rectangle SelectionRectangle, string FilePath)
        {
            using (Bitmap Image = new Bitmap(SelectionRectangle.Width, SelectionRectangle.Height))
            {
                using (Graphics Graph = Graphics.FromImage(Image))
                {
                    // Only the rectangle's size is used here: pixels are read starting at
                    // SourcePoint on screen and drawn at DestinationPoint in the bitmap, while the
                    // rectangle's X and Y are ignored.
                    Graph.CopyFromScreen(SourcePoint, DestinationPoint, SelectionRectangle.Size);
                }
                Image.Save(FilePath, ImageFormat.Bmp);
            }
        }
    }
}
