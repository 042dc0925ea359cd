// Stands in for XComponent.SliderBar.MACTrackBar, a third-party slider control: a plain control
// with the members the map window sets. Value stays within Minimum..Maximum; a click or drag on
// the control moves it (a vertical slider has Maximum at the top), and every change of Value
// raises ValueChanged.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XComponent.SliderBar
{
    public delegate void ValueChangedHandler(object sender, decimal value);

    public class MACTrackBar : Control
    {
        private int value, minimum, maximum = 10;

        public MACTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        public event ValueChangedHandler ValueChanged;

        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public TickStyle TickStyle { get; set; } = TickStyle.BottomRight;
        public Color TickColor { get; set; } = Color.Gray;
        public int TickHeight { get; set; } = 2;
        public Color TrackerColor { get; set; } = Color.SteelBlue;
        public Size TrackerSize { get; set; } = new Size(10, 10);
        public Color TrackLineColor { get; set; } = Color.DimGray;
        public int TrackLineHeight { get; set; } = 1;
        public int IndentHeight { get; set; } = 6;
        public Color BorderColor { get; set; } = Color.Transparent;

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value) return;
                this.value = v;
                Invalidate();
                if (ValueChanged != null) ValueChanged(this, v);
            }
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; maximum = Math.Max(maximum, value); Value = this.value; }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; minimum = Math.Min(minimum, value); Value = this.value; }
        }

        private bool Vertical => Orientation == Orientation.Vertical;

        /// <summary>Room left free at each end of the track, in pixels.</summary>
        private int End => IndentHeight + (Vertical ? TrackerSize.Height : TrackerSize.Width) / 2;

        private int Length => Math.Max(1, (Vertical ? Height : Width) - 2 * End);

        /// <summary>Pixel along the track (x, or y from the top) where v sits.</summary>
        private float PositionOf(int v)
        {
            float part = maximum == minimum ? 0 : (float)(v - minimum) / (maximum - minimum) * Length;
            return Vertical ? Height - End - part : End + part;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MoveTo(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MoveTo(e);
        }

        private void MoveTo(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            int part = Vertical ? Height - End - e.Y : e.X - End;
            Value = minimum + (int)Math.Round((double)part * (maximum - minimum) / Length);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float middle = (Vertical ? Width : Height) / 2f, line = Math.Max(1, TrackLineHeight);
            float off = (Vertical ? TrackerSize.Width : TrackerSize.Height) / 2f + 2;
            using (Brush lineBrush = new SolidBrush(TrackLineColor))
            using (Brush tick = new SolidBrush(TickColor))
            using (Brush tracker = new SolidBrush(TrackerColor))
            {
                Fill(g, lineBrush, End + Length / 2f, middle, Length, line);
                for (int v = minimum; v <= maximum && TickStyle != TickStyle.None; v++)
                {
                    float p = PositionOf(v);
                    if (TickStyle != TickStyle.BottomRight) Fill(g, tick, p, middle - off - TickHeight / 2f, 1, TickHeight);
                    if (TickStyle != TickStyle.TopLeft) Fill(g, tick, p, middle + off + TickHeight / 2f, 1, TickHeight);
                }
                Fill(g, tracker, PositionOf(value), middle, Vertical ? TrackerSize.Height : TrackerSize.Width, Vertical ? TrackerSize.Width : TrackerSize.Height);
            }
            if (BorderColor.A > 0)
            {
                using (Pen border = new Pen(BorderColor))
                    g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
            }
        }

        /// <summary>Fills a box centred at (along, across) of the given length along the track and breadth across it.</summary>
        private void Fill(Graphics g, Brush brush, float along, float across, float length, float breadth)
        {
            if (Vertical) g.FillRectangle(brush, across - breadth / 2, along - length / 2, breadth, length);
            else g.FillRectangle(brush, along - length / 2, across - breadth / 2, length, breadth);
        }
    }
}
