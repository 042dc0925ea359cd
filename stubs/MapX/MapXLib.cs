// Stands in for MapXLib, the object model of MapInfo MapX, the ActiveX map renderer that velvaBex
// draws its vehicles on. Only the members the program calls are here; layers and their features
// are kept in memory and every search is computed over them.
//
// Coordinates are longitude (X) and latitude (Y) in degrees; distances are in kilometres, the only
// map unit the program uses. Collections are 1-based, as in MapX. Each CMapX* class holds the
// members and the plain name (Layer, Features, ...) derives from it; every object made is of the
// plain type, so the program's casts between the two names work either way.
//
// Filling the map (for the project's map operations in MapxOper, which load a geoset and draw
// symbols):
//   Layers.Add(name)                          appends an empty layer and returns it
//   Layers.CreateLayer(name, null, pos, ..)   inserts an empty layer at 1-based position pos
//   Layers.Remove(index or name), Layers.RemoveAll()
//   Layer.AddFeature(name, x, y)              adds a point feature at (x, y)
//   Layer.AddFeature(name, points, region)    adds a line (region false) or a polygon (region true);
//                                             the points are copied
//   Layer.FindFeature(name)                   the first feature of that name, or null
//   Layer.RemoveFeature(name)                 removes every feature of that name, returns how many
//   Layer.DeleteFeature(feature)              removes that feature
//   Feature.MoveTo(x, y)                      moves a feature so its centre is at (x, y)
//   Feature.Color                             the colour it is drawn in
// Searches: a point feature is found at a point within 5 screen pixels of it, a line within 5
// pixels of one of its segments, a polygon when the point is inside it. SearchWithinDistance and
// SearchWithinRectangle test the feature's centre.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MapXLib
{
    public enum ToolConstants { miArrowTool = 1000, miPanTool = 1001, miZoomInTool = 1003, miZoomOutTool = 1004, miSelectTool = 1007 }
    public enum CursorConstants { miArrowCursor = 1, miCrossCursor = 2, miPanCursor = 3, miZoomInCursor = 4, miZoomOutCursor = 5 }
    public enum PolyToolFlagConstants { miPolyToolBegin = 0, miPolyToolEnd = 1, miPolyToolInProgress = 3 }
    public enum MapUnitConstants { miUnitKilometer = 1 }

    /// <summary>Distances on a sphere of the earth's mean radius.</summary>
    internal static class Geo
    {
        public const double KmPerDegree = 6371.0 * Math.PI / 180.0;

        public static double Km(double x1, double y1, double x2, double y2)
        {
            double r = Math.PI / 180.0;
            double a = Math.Pow(Math.Sin((y2 - y1) * r / 2), 2)
                + Math.Cos(y1 * r) * Math.Cos(y2 * r) * Math.Pow(Math.Sin((x2 - x1) * r / 2), 2);
            return 2 * 6371.0 * Math.Asin(Math.Min(1.0, Math.Sqrt(a)));
        }
    }

    public class Point
    {
        public double X { get; private set; }
        public double Y { get; private set; }
        public void Set(double x, double y) { X = x; Y = y; }
    }

    public class PointClass : Point { }

    public class Points
    {
        private readonly List<Point> items = new List<Point>();
        public int Count => items.Count;
        public Point Item(int index) => items[index - 1];

        /// <summary>Inserts (x, y) at the 1-based position; 0 or a position past the end appends.</summary>
        public void AddXY(double x, double y, int position = 0)
        {
            Point p = new Point();
            p.Set(x, y);
            items.Insert(position < 1 || position > items.Count ? items.Count : position - 1, p);
        }
    }

    public class Rectangle
    {
        public double XMin { get; private set; }
        public double XMax { get; private set; }
        public double YMin { get; private set; }
        public double YMax { get; private set; }

        public void Set(double x1, double y1, double x2, double y2)
        {
            XMin = Math.Min(x1, x2); XMax = Math.Max(x1, x2);
            YMin = Math.Min(y1, y2); YMax = Math.Max(y1, y2);
        }

        internal bool Contains(double x, double y) => x >= XMin && x <= XMax && y >= YMin && y <= YMax;
    }

    public class CMapXFeature
    {
        internal Layer layer;
        internal double[] xs = new double[0], ys = new double[0];
        internal bool region;
        private string name = "";

        public string Name { get { return name; } set { name = value ?? ""; } }
        public Color Color { get; set; }
        /// <summary>Centre of the feature's bounding box.</summary>
        public double CenterX => xs.Length == 0 ? 0 : (xs.Min() + xs.Max()) / 2;
        public double CenterY => ys.Length == 0 ? 0 : (ys.Min() + ys.Max()) / 2;

        public void MoveTo(double x, double y)
        {
            double dx = x - CenterX, dy = y - CenterY;
            for (int i = 0; i < xs.Length; i++) { xs[i] += dx; ys[i] += dy; }
            if (layer != null) layer.Changed();
        }

        internal bool Hit(double x, double y, double toleranceKm)
        {
            int n = xs.Length;
            if (n == 0) return false;
            if (n == 1) return Geo.Km(x, y, xs[0], ys[0]) <= toleranceKm;
            if (region && n > 2)
            {
                bool inside = false;
                for (int i = 0, j = n - 1; i < n; j = i++)
                    if ((ys[i] > y) != (ys[j] > y) && x < (xs[j] - xs[i]) * (y - ys[i]) / (ys[j] - ys[i]) + xs[i])
                        inside = !inside;
                return inside;
            }
            // Segments measured on a plane through (x, y), in kilometres.
            double kx = Geo.KmPerDegree * Math.Cos(y * Math.PI / 180), ky = Geo.KmPerDegree;
            for (int i = 1; i < n; i++)
            {
                double ax = (xs[i - 1] - x) * kx, ay = (ys[i - 1] - y) * ky;
                double bx = (xs[i] - x) * kx, by = (ys[i] - y) * ky;
                double len2 = (bx - ax) * (bx - ax) + (by - ay) * (by - ay);
                double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, -(ax * (bx - ax) + ay * (by - ay)) / len2));
                double px = ax + t * (bx - ax), py = ay + t * (by - ay);
                if (Math.Sqrt(px * px + py * py) <= toleranceKm) return true;
            }
            return false;
        }
    }

    public class Feature : CMapXFeature
    {
        public Feature() { Color = Color.Blue; }
    }

    public class CMapXFeatures
    {
        private readonly List<Feature> items;
        internal CMapXFeatures(List<Feature> items) { this.items = items; }
        public int Count => items.Count;
        public Feature Item(int index) => items[index - 1];
        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Feature this[int index] => Item(index);
    }

    public class Features : CMapXFeatures
    {
        internal Features(List<Feature> items) : base(items) { }
    }

    public class CMapXSelection
    {
        private readonly CMapXLayer layer;
        private List<Feature> items = new List<Feature>();
        internal CMapXSelection(CMapXLayer layer) { this.layer = layer; }
        public void ClearSelection() { Replace(new List<Feature>()); }
        internal void Replace(List<Feature> features) { items = features; layer.Changed(); }
        internal bool Contains(Feature f) => items.Contains(f);
    }

    public class StdFont
    {
        public bool Bold { get; set; }
    }

    public class CMapXStyle
    {
        public StdFont TextFont { get; } = new StdFont();
    }

    public class CMapXLabelProperties
    {
        public double LabelZoomMin { get; set; }
        public double LabelZoomMax { get; set; }
        public bool Duplicate { get; set; }
        public bool Overlap { get; set; }
        public CMapXStyle Style { get; } = new CMapXStyle();
    }

    public class CMapXLayer
    {
        internal AxMapXLib.AxMap map;
        private readonly List<Feature> items = new List<Feature>();

        internal CMapXLayer() { Selection = new CMapXSelection(this); }

        public string Name { get; internal set; }
        public bool AutoLabel { get; set; }
        public double ZoomMin { get; set; }
        public double ZoomMax { get; set; }
        public CMapXLabelProperties LabelProperties { get; } = new CMapXLabelProperties();
        public CMapXSelection Selection { get; }

        /// <summary>A copy of the layer's features: deleting from the layer leaves it unchanged.</summary>
        public Features AllFeatures() => Find(f => true);

        public Features SearchAtPoint(Point point)
        {
            double tolerance = map == null ? 0 : map.KmPerPixel * 5;
            return Find(f => f.Hit(point.X, point.Y, tolerance));
        }

        /// <summary>Features whose centre lies within distance (kilometres) of point.</summary>
        public Features SearchWithinDistance(Point point, double distance, MapUnitConstants units, int searchType)
            => Find(f => f.xs.Length > 0 && Geo.Km(point.X, point.Y, f.CenterX, f.CenterY) <= distance);

        /// <summary>Features whose centre lies within rect.</summary>
        public Features SearchWithinRectangle(Rectangle rect, int searchType)
            => Find(f => f.xs.Length > 0 && rect.Contains(f.CenterX, f.CenterY));

        public void DeleteFeature(Feature feature)
        {
            lock (items) items.Remove(feature);
            Changed();
        }

        public Feature AddFeature(string name, double x, double y)
        {
            Feature f = new Feature { Name = name, xs = new[] { x }, ys = new[] { y } };
            return Add(f);
        }

        public Feature AddFeature(string name, Points points, bool region)
        {
            Feature f = new Feature { Name = name, region = region, xs = new double[points.Count], ys = new double[points.Count] };
            for (int i = 0; i < points.Count; i++)
            {
                f.xs[i] = points.Item(i + 1).X;
                f.ys[i] = points.Item(i + 1).Y;
            }
            return Add(f);
        }

        public Feature FindFeature(string name) => Snapshot().FirstOrDefault(f => f.Name == name);

        public int RemoveFeature(string name)
        {
            int n;
            lock (items) n = items.RemoveAll(f => f.Name == name);
            Changed();
            return n;
        }

        internal Feature[] Snapshot()
        {
            lock (items) return items.ToArray();
        }

        internal void Changed()
        {
            if (map != null) map.Redraw();
        }

        private Feature Add(Feature f)
        {
            f.layer = (Layer)this;
            lock (items) items.Add(f);
            Changed();
            return f;
        }

        private Features Find(Func<Feature, bool> match) => new Features(Snapshot().Where(match).ToList());
    }

    public class Layer : CMapXLayer
    {
        internal Layer(AxMapXLib.AxMap map, string name) { this.map = map; Name = name; }
    }

    public class CMapXLayers
    {
        private readonly AxMapXLib.AxMap map;
        private readonly List<Layer> items = new List<Layer>();

        internal CMapXLayers(AxMapXLib.AxMap map) { this.map = map; }

        public int Count => Snapshot().Length;
        public Layer AnimationLayer { get; set; }

        /// <summary>index is a 1-based position or a layer name (any case); an unknown one throws.</summary>
        public Layer Item(object index)
        {
            Layer[] layers = Snapshot();
            string name = index as string;
            if (name != null)
            {
                Layer found = layers.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
                if (found == null) throw new ArgumentException("No layer named " + name);
                return found;
            }
            int i = Convert.ToInt32(index);
            if (i < 1 || i > layers.Length) throw new ArgumentOutOfRangeException("index");
            return layers[i - 1];
        }

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Layer this[object index] => Item(index);

        /// <summary>Inserts an empty layer at the 1-based position (past the end appends).</summary>
        public Layer CreateLayer(string name, object fileSpec, int position, int keyLength, object coordSys)
        {
            Layer layer = new Layer(map, name);
            lock (items) items.Insert(Math.Max(0, Math.Min(position - 1, items.Count)), layer);
            map.Redraw();
            return layer;
        }

        public Layer Add(string name) => CreateLayer(name, null, int.MaxValue, 0, null);

        public void Remove(object index)
        {
            Layer layer = Item(index);
            lock (items) items.Remove(layer);
            if (AnimationLayer == layer) AnimationLayer = null;
            map.Redraw();
        }

        public void RemoveAll()
        {
            lock (items) items.Clear();
            AnimationLayer = null;
            map.Redraw();
        }

        /// <summary>
        /// Replaces the layers with those of a geoset file, plain UTF-8 text, one feature a line:
        /// "layer|name|x,y x,y ..." in longitude,latitude. One point makes a point, a list whose
        /// last point is its first a polygon, any other list a line. The layers come in the order
        /// they first appear, the first on top; a line starting with # is a comment. "" leaves
        /// the map empty. Returns the extent of the features, or null when there are none.
        /// </summary>
        internal Rectangle Load(string path)
        {
            RemoveAll();
            Rectangle extent = null;
            foreach (string line in path.Length == 0 ? new string[0] : File.ReadAllLines(path))
            {
                string[] f = line.Split('|');
                if (f.Length < 3 || line.StartsWith("#")) continue;
                Layer layer = Snapshot().FirstOrDefault(l => l.Name == f[0]) ?? Add(f[0]);
                Points points = new Points();
                foreach (string xy in f[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] p = xy.Split(',');
                    points.AddXY(double.Parse(p[0], CultureInfo.InvariantCulture), double.Parse(p[1], CultureInfo.InvariantCulture));
                }
                Point first = points.Item(1), last = points.Item(points.Count);
                Feature feature = points.Count == 1 ? layer.AddFeature(f[1], first.X, first.Y)
                    : layer.AddFeature(f[1], points, first.X == last.X && first.Y == last.Y);
                if (extent == null) { extent = new Rectangle(); extent.Set(first.X, first.Y, first.X, first.Y); }
                extent.Set(Math.Min(extent.XMin, feature.xs.Min()), Math.Min(extent.YMin, feature.ys.Min()),
                    Math.Max(extent.XMax, feature.xs.Max()), Math.Max(extent.YMax, feature.ys.Max()));
            }
            return extent;
        }

        /// <summary>Shows the layers, top first, with their feature counts.</summary>
        public void LayersDlg(object helpFile, object helpId)
        {
            StringBuilder text = new StringBuilder();
            Layer[] layers = Snapshot();
            for (int i = 0; i < layers.Length; i++)
                text.AppendLine((i + 1) + ". " + layers[i].Name + " (" + layers[i].Snapshot().Length + ")");
            MessageBox.Show(text.ToString(), "图层");
        }

        internal Layer[] Snapshot()
        {
            lock (items) return items.ToArray();
        }
    }

    public class Layers : CMapXLayers
    {
        internal Layers(AxMapXLib.AxMap map) : base(map) { }
    }
}
