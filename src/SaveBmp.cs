/*
 * Captures screen pixels into a bitmap and lets the user save it as a BMP file. Both methods open
 * a device context for the whole display with CreateDC, copy pixels into a memory bitmap with
 * BitBlt, release and delete the contexts, then show a SaveFileDialog and write the file if the
 * user confirms. They differ only in the copied rectangle: the full primary screen, or an area
 * given by the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace velvaBex
{
    public class SaveBmp
    {
        //从屏幕上拷贝信息
        [DllImport("gdi32.dll")]
        private extern static bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        [DllImport("gdi32.dll")]
        private extern static IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);
        [DllImport("gdi32.dll")]
        private extern static bool DeleteDC(IntPtr hdc);


        public SaveBmp()
        {
        }
        /// <summary>
        /// Returns true whether the user saves or cancels; any failure is rethrown as a plain
        /// Exception whose message is the original exception's full text.
        /// </summary>
        public bool SaveScreen( )
        {
            try
            {
                #region
                //获取DC
                IntPtr hdc = CreateDC("DISPLAY", null, null, IntPtr.Zero);
                System.Drawing.Graphics desktopgr = System.Drawing.Graphics.FromHdc(hdc);
                
                //创建位图
                 Bitmap bmp = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, desktopgr);
                 Graphics memgr = Graphics.FromImage(bmp);
                IntPtr desktopdc =desktopgr.GetHdc();
                IntPtr memdc = memgr.GetHdc();
                BitBlt(memdc, 0, 0,Screen.PrimaryScreen.Bounds.Width,Screen.PrimaryScreen.Bounds.Height, desktopdc, 0, 0, 13369376);
                // Each handle from GetHdc is released before its Graphics is disposed, and the
                // display context from CreateDC is deleted last.
                desktopgr.ReleaseHdc(desktopdc);
                memgr.ReleaseHdc(memdc);
                memgr.Dispose();
                desktopgr.Dispose();
                DeleteDC(hdc);
                
                SaveFileDialog d = new SaveFileDialog();
                d.Filter = "Bmp Image Files(*.bmp)|*.bmp";

                try
                {
                    // Cancelling the dialog saves nothing; the finally block still disposes the
                    // bitmap and the dialog.
                    if (d.ShowDialog() == DialogResult.OK)
                    {
                        bmp.Save(d.FileName, ImageFormat.Bmp);
                        MessageBox.Show("图象保留获胜！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                finally
                {
                    //释放资源
                    bmp.Dispose();
                    d.Dispose();
                }
                return true;
                #endregion
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
       
        /// <summary>
        /// Copies a rectangle whose top-left screen point is pt and whose size is sz; for pt
        /// (100,50) and sz (200,100) it takes x 100 to 299 and y 50 to 149 into the bitmap at 0,0.
        /// </summary>
        public bool SaveUserArea(Point pt,Size sz)
        {
            try
            {
                #region
                //获取DC
                IntPtr hdc =CreateDC("DISPLAY",null,null,IntPtr.Zero);
                System.Drawing.Graphics desktopgr = System.Drawing.Graphics.FromHdc(hdc);
                
                //创建位图
                Bitmap bmp = new Bitmap(sz.Width,sz.Height, desktopgr);
                Graphics memgr = Graphics.FromImage(bmp);
                IntPtr desktopdc = desktopgr.GetHdc();
                
                IntPtr memdc = memgr.GetHdc();
                BitBlt(memdc,0,0,sz.Width,sz.Height,desktopdc,pt.X,pt.Y,13369376);
                desktopgr.ReleaseHdc(desktopdc);
                memgr.ReleaseHdc(memdc);
                memgr.Dispose();
                desktopgr.Dispose();
                DeleteDC(hdc);
                 
                SaveFileDialog d=new SaveFileDialog();
                d.Filter="Bmp Image Files(*.bmp)|*.bmp";
                                
                try
                {
                    if (d.ShowDialog() == DialogResult.OK)
                    {
                        bmp.Save(d.FileName, ImageFormat.Bmp);
                        MessageBox.Show("图象保留获胜！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                finally
                {
                    //释放资源
                    bmp.Dispose();
                    d.Dispose();
                }
                return true;
                #endregion
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
       }
    }

}
