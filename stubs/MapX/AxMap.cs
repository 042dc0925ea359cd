// Stands in for AxMapXLib, the Windows Forms wrapper of the MapInfo MapX ActiveX map control.
// AxMap is a plain Control that keeps the centre, the zoom (the width of the view in kilometres),
// the current tool and the layers (MapXLib.Layers) in memory. The view is a plain longitude/latitude
// grid around the centre with square pixels; ConvertCoord turns screen pixels into map
// coordinates (flag 1) and back (any other flag). It draws a plain surface with the features as
// dots, lines and outlines and their names.
//
// Mouse events: MouseDownEvent, MouseMoveEvent and MouseUpEvent with the screen pixel x, y and the
// button (1 left, 2 right, 4 middle). With the left button:
//   miZoomInTool / miZoomOutTool   a click halves / doubles the zoom, centred on the click
//   miPanTool                      a drag moves the view
//   miSelectTool                   a click selects on each layer what SearchAtPoint finds there
//   a custom tool of type 4 (poly) each press adds a vertex (map coordinates) and raises
//                                  PolyToolUsed with the points so far: flag miPolyToolBegin for
//                                  the first vertex, miPolyToolInProgress for the next ones,
//                                  miPolyToolEnd on a double-click (no vertex added)
//   any other custom tool          on release raises ToolUsed with x1 y1 where the button went down
//                                  and x2 y2 where it came up, in map coordinates
// The wheel halves or doubles the zoom. Centre and zoom changes raise MapViewChanged.
// Geoset: setting a new file name loads that geoset in place of all layers (see Layers.Load in
// MapXLib.cs for its plain-text form) and shows all of it; the same name again changes nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MapXLib;

namespace AxMapXLib
{
    public delegate void CMapXEvents_MouseDownEventHandler(object sender, CMapXEvents_MouseDownEvent e);
    public delegate void CMapXEvents_MouseUpEventHandler(object sender, CMapXEvents_MouseUpEvent e);
    public delegate void CMapXEvents_MouseMoveEventHandler(object sender, CMapXEvents_MouseMoveEvent e);
    public delegate void CMapXEvents_MouseWheelEventHandler(object sender, CMapXEvents_MouseWheelEvent e);
    public delegate void CMapXEvents_ToolUsedEventHandler(object sender, CMapXEvents_ToolUsedEvent e);
    public delegate void CMapXEvents_PolyToolUsedEventHandler(object sender, CMapXEvents_PolyToolUsedEvent e);

    /// <summary>Fields of the three mouse button events: button 1 left, 2 right, 4 middle; x, y in pixels.</summary>
    public class CMapXEvents_MouseEvent
    {
        public short button;
        public float x, y;
    }

    public class CMapXEvents_MouseDownEvent : CMapXEvents_MouseEvent { }
    public class CMapXEvents_MouseUpEvent : CMapXEvents_MouseEvent { }
    public class CMapXEvents_MouseMoveEvent : CMapXEvents_MouseEvent { }

    public class CMapXEvents_MouseWheelEvent
    {
        public int zDelta;
        public float x, y;
    }

    public class CMapXEvents_ToolUsedEvent
    {
        public int toolNum;
        public double x1, y1, x2, y2;
    }

    public class CMapXEvents_PolyToolUsedEvent
    {
        public int toolNum;
        public int flags;
        /// <summary>A MapXLib.Points, 1-based.</summary>
        public object points;
    }

    public class AxMap : Control, ISupportInitialize
    {
        private readonly Dictionary<int, int> customTools = new Dictionary<int, int>();
        private double centerX, centerY, zoom = 1000.0;
        private string geoset = "";
        private ToolConstants currentTool = ToolConstants.miArrowTool;
        private CursorConstants mousePointer = CursorConstants.miArrowCursor;
        private Points poly;
        private bool dragging;
        private System.Drawing.Point dragFrom, panFrom;

        public AxMap()
        {
            Layers = new Layers(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.FromArgb(242, 239, 233);
            TitleText = "";
            MapUnit = MapUnitConstants.miUnitKilometer;
        }

        public event CMapXEvents_MouseDownEventHandler MouseDownEvent;
        public event CMapXEvents_MouseUpEventHandler MouseUpEvent;
        public event CMapXEvents_MouseMoveEventHandler MouseMoveEvent;
        public event CMapXEvents_MouseWheelEventHandler MouseWheelEvent;
        public event CMapXEvents_ToolUsedEventHandler ToolUsed;
        public event CMapXEvents_PolyToolUsedEventHandler PolyToolUsed;
        public event EventHandler MapViewChanged;

        public Layers Layers { get; }
        public AxHost.State OcxState { get; set; }
        public string Geoset
        {
            get { return geoset; }
            set
            {
                if (value == geoset) return;
                geoset = value ?? "";
                MapXLib.Rectangle all = Layers.Load(geoset);
                if (all != null) ZoomTo(Math.Max(1, Geo.Km(all.XMin, all.YMin, all.XMax, all.YMin)), (all.XMin + all.XMax) / 2, (all.YMin + all.YMax) / 2);
            }
        }
        public string TitleText { get; set; }
        public MapUnitConstants MapUnit { get; set; }
        /// <summary>Longitude/latitude is the only coordinate system here; layers take it as given.</summary>
        public object NumericCoordSys => null;

        public ToolConstants CurrentTool
        {
            get { return currentTool; }
            set { currentTool = value; poly = null; }
        }

        public CursorConstants MousePointer
        {
            get { return mousePointer; }
            set
            {
                mousePointer = value;
                Cursor = value == CursorConstants.miArrowCursor ? Cursors.Default
                    : value == CursorConstants.miPanCursor ? Cursors.Hand : Cursors.Cross;
            }
        }

        public double CenterX
        {
            get { return centerX; }
            set { centerX = value; ViewChanged(); }
        }

        public double CenterY
        {
            get { return centerY; }
            set { centerY = value; ViewChanged(); }
        }

        /// <summary>Width of the view in kilometres.</summary>
        public double Zoom
        {
            get { return zoom; }
            set { if (value > 0) { zoom = value; ViewChanged(); } }
        }

        /// <summary>The visible extent in map coordinates.</summary>
        public MapXLib.Rectangle CtlBounds
        {
            get
            {
                MapXLib.Point a = ToMap(System.Drawing.Point.Empty), b = ToMap(new System.Drawing.Point(ClientSize));
                MapXLib.Rectangle r = new MapXLib.Rectangle();
                r.Set(a.X, a.Y, b.X, b.Y);
                return r;
            }
        }

        internal double KmPerPixel => zoom / Math.Max(1, ClientSize.Width);

        public void ZoomTo(double zoom, double x, double y)
        {
            if (zoom > 0) this.zoom = zoom;
            centerX = x;
            centerY = y;
            ViewChanged();
        }

        /// <summary>flag 1: screen pixels to map coordinates; any other flag: map to screen.</summary>
        public void ConvertCoord(ref float screenX, ref float screenY, ref double mapX, ref double mapY, int flag)
        {
            double w = Math.Max(1, ClientSize.Width), h = Math.Max(1, ClientSize.Height);
            double latPerPixel = KmPerPixel / Geo.KmPerDegree;
            double lonPerPixel = latPerPixel / Math.Max(0.01, Math.Cos(centerY * Math.PI / 180));
            if (flag == 1)
            {
                mapX = centerX + (screenX - w / 2) * lonPerPixel;
                mapY = centerY - (screenY - h / 2) * latPerPixel;
            }
            else
            {
                screenX = (float)(w / 2 + (mapX - centerX) / lonPerPixel);
                screenY = (float)(h / 2 - (mapY - centerY) / latPerPixel);
            }
        }

        /// <summary>Great-circle distance in kilometres.</summary>
        public double Distance(double x1, double y1, double x2, double y2) => Geo.Km(x1, y1, x2, y2);

        /// <summary>type 4 is a poly tool (PolyToolUsed); the others raise ToolUsed.</summary>
        public void CreateCustomTool(int toolNumber, int type, CursorConstants cursor, CursorConstants shiftCursor, CursorConstants ctrlCursor, object infoTips)
        {
            customTools[toolNumber] = type;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal void Redraw() { OnUiThread(Invalidate); }

        /// <summary>Redraws and raises MapViewChanged on the control's own thread.</summary>
        private void ViewChanged()
        {
            OnUiThread(delegate
            {
                Invalidate();
                // The event reaches the program through COM, which hands a handler's exception
                // back to the control, not to the code that changed the view.
                try { if (MapViewChanged != null) MapViewChanged(this, EventArgs.Empty); }
                catch (Exception e) { Console.WriteLine("MapViewChanged: " + e.Message); }
            });
        }

        private void OnUiThread(MethodInvoker action)
        {
            if (!InvokeRequired) action();
            else if (IsHandleCreated) BeginInvoke(action);
        }

        private static T Args<T>(MouseEventArgs e) where T : CMapXEvents_MouseEvent, new()
        {
            MouseButtons b = e.Button;
            short button = (short)(b == MouseButtons.Left ? 1 : b == MouseButtons.Right ? 2 : b == MouseButtons.Middle ? 4 : 0);
            return new T { button = button, x = e.X, y = e.Y };
        }

        private MapXLib.Point ToMap(System.Drawing.Point p)
        {
            float x = p.X, y = p.Y;
            double mx = 0, my = 0;
            ConvertCoord(ref x, ref y, ref mx, ref my, 1);
            MapXLib.Point result = new MapXLib.Point();
            result.Set(mx, my);
            return result;
        }

        private System.Drawing.PointF ToScreen(double x, double y)
        {
            float sx = 0, sy = 0;
            ConvertCoord(ref sx, ref sy, ref x, ref y, 0);
            return new PointF(sx, sy);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (MouseDownEvent != null) MouseDownEvent(this, Args<CMapXEvents_MouseDownEvent>(e));
            if (e.Button != MouseButtons.Left) return;
            dragging = true;
            dragFrom = panFrom = e.Location;
            int type;
            if (!customTools.TryGetValue((int)currentTool, out type) || type != 4) return;
            // Poly tool: the first press begins, each later one adds a vertex, a double-click ends.
            PolyToolFlagConstants flag = PolyToolFlagConstants.miPolyToolInProgress;
            MapXLib.Point p = ToMap(e.Location);
            if (poly == null)
            {
                poly = new Points();
                flag = PolyToolFlagConstants.miPolyToolBegin;
            }
            else if (e.Clicks > 1)
                flag = PolyToolFlagConstants.miPolyToolEnd;
            if (flag != PolyToolFlagConstants.miPolyToolEnd) poly.AddXY(p.X, p.Y);
            CMapXEvents_PolyToolUsedEvent args = new CMapXEvents_PolyToolUsedEvent { toolNum = (int)currentTool, flags = (int)flag, points = poly };
            if (flag == PolyToolFlagConstants.miPolyToolEnd) poly = null;
            if (PolyToolUsed != null) PolyToolUsed(this, args);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseMoveEvent != null) MouseMoveEvent(this, Args<CMapXEvents_MouseMoveEvent>(e));
            if (dragging && currentTool == ToolConstants.miPanTool && e.Button == MouseButtons.Left)
            {
                MapXLib.Point from = ToMap(panFrom), to = ToMap(e.Location);
                panFrom = e.Location;
                centerX -= to.X - from.X;
                centerY -= to.Y - from.Y;
                ViewChanged();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (MouseUpEvent != null) MouseUpEvent(this, Args<CMapXEvents_MouseUpEvent>(e));
            if (e.Button != MouseButtons.Left || !dragging) return;
            dragging = false;
            MapXLib.Point from = ToMap(dragFrom), to = ToMap(e.Location);
            int type;
            if (currentTool == ToolConstants.miZoomInTool)
                ZoomTo(zoom / 2, to.X, to.Y);
            else if (currentTool == ToolConstants.miZoomOutTool)
                ZoomTo(zoom * 2, to.X, to.Y);
            else if (currentTool == ToolConstants.miSelectTool)
            {
                foreach (Layer layer in Layers.Snapshot())
                {
                    Features found = layer.SearchAtPoint(to);
                    List<Feature> list = new List<Feature>();
                    for (int i = 1; i <= found.Count; i++) list.Add(found.Item(i));
                    layer.Selection.Replace(list);
                }
            }
            else if (customTools.TryGetValue((int)currentTool, out type) && type != 4 && ToolUsed != null)
                ToolUsed(this, new CMapXEvents_ToolUsedEvent { toolNum = (int)currentTool, x1 = from.X, y1 = from.Y, x2 = to.X, y2 = to.Y });
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheelEvent != null) MouseWheelEvent(this, new CMapXEvents_MouseWheelEvent { zDelta = e.Delta, x = e.X, y = e.Y });
            Zoom = e.Delta > 0 ? zoom / 2 : zoom * 2;
        }

        /// <summary>Points as dots, lines and polygon outlines, with their names; layer 1 on top.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Layer[] layers = Layers.Snapshot();
            for (int i = layers.Length - 1; i >= 0; i--)
            {
                foreach (Feature f in layers[i].Snapshot())
                {
                    if (f.xs.Length == 0) continue;
                    Color color = layers[i].Selection.Contains(f) ? Color.Red : f.Color;
                    PointF[] pts = new PointF[f.xs.Length];
                    for (int k = 0; k < pts.Length; k++) pts[k] = ToScreen(f.xs[k], f.ys[k]);
                    PointF label = pts.Length == 1 ? pts[0] : ToScreen(f.CenterX, f.CenterY);
                    if (pts.Length == 1 && !ClientRectangle.Contains(System.Drawing.Point.Round(label))) continue;
                    try
                    {
                        using (Pen pen = new Pen(color))
                        using (Brush brush = new SolidBrush(color))
                        {
                            if (pts.Length == 1) e.Graphics.FillEllipse(brush, label.X - 3, label.Y - 3, 6, 6);
                            else if (f.region) e.Graphics.DrawPolygon(pen, pts);
                            else e.Graphics.DrawLines(pen, pts);
                            if (f.Name.Length > 0) e.Graphics.DrawString(f.Name, Font, brush, label.X + 4, label.Y - 6);
                        }
                    }
                    catch
                    {
                        // A shape far outside the view may be beyond what the graphics can draw.
                    }
                }
            }
        }
    }
}
