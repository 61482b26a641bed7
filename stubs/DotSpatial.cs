// Stand-in for the DotSpatial map library (not available here): only the types and members Sim4Tree
// calls, as a plain map renderer. A Map holds its layers and paints raster cells in the colours of
// their ColorScheme, fitted to the cells that hold values; shapefile layers are held, not read (so
// they have no shapes to paint); the Legend lists layers and categories; LayoutForm shows the map image.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Symbology;
using DotSpatial.Topology;

namespace DotSpatial.Projections
{
    /// <summary>
    /// Map paints only its raster layers. Each layer's WriteBitmap runs while its Bitmap is null:
    /// it colours every valued cell through the ColorScheme and crops the bitmap to the valued
    /// block. Draw then fits the union of those blocks' world extents into the control at one
    /// scale. Adding, removing or clearing layers invalidates the map, and each paint in turn
    /// invalidates its Legend. BufferedImage draws the same picture into a new bitmap, which
    /// LayoutForm shows.
    /// </summary>
    public class ProjectionInfo { }
}

namespace DotSpatial.Topology
{
    public class Coordinate
    {
        public double X, Y;
        public Coordinate(double x, double y) { X = x; Y = y; }
    }
}

namespace DotSpatial.Data
{
    public enum FeatureType { Point, Polygon }

    public class Extent
    {
        public double MinX, MinY, MaxX, MaxY;
        public Extent(double xMin, double yMin, double xMax, double yMax) { MinX = xMin; MinY = yMin; MaxX = xMax; MaxY = yMax; }
    }

    public class RasterBounds
    {
        public Extent Extent;
        /// <summary>
        /// numRows and numColumns are dropped here, unlike DotSpatial, whose bounds keep them to
        /// work out cell size; Map.Draw divides the extent by the raster's own row and column
        /// counts instead.
        /// </summary>
        public RasterBounds(int numRows, int numColumns, Extent extent) { Extent = extent; }
    }

    public interface IRaster
    {
        string Filename { get; }
        int NumRows { get; }
        int NumColumns { get; }
        double[,] Value { get; }
        double Minimum { get; }
        double Maximum { get; }
        double NoDataValue { get; set; }
        RasterBounds Bounds { get; set; }
        ProjectionInfo Projection { get; set; }
    }

    // Holds the cell values in memory; Minimum/Maximum leave out NoData cells.
    public class Raster : IRaster
    {
        public string Filename { get; set; }
        public double[,] Value { get; set; }
        public int NumRows => Value.GetLength(0);
        public int NumColumns => Value.GetLength(1);
        public double NoDataValue { get; set; }
        public RasterBounds Bounds { get; set; }
        public ProjectionInfo Projection { get; set; }
        IEnumerable<double> Data => Value.Cast<double>().Where(v => v != NoDataValue).DefaultIfEmpty();
        public double Minimum => Data.Min();
        public double Maximum => Data.Max();

        public static IRaster CreateRaster(string name, string driverCode, int xSize, int ySize, int numBands, Type dataType, string[] options)
        {
            // driverCode, numBands, dataType and options are ignored and no file is written,
            // unlike DotSpatial, which creates the raster through a data provider. The result is
            // an in-memory grid with no Bounds, which Map.Draw treats as one unit per cell.
            return new Raster { Filename = name, Value = new double[ySize, xSize] };
        }
    }

    public class Feature
    {
        public Coordinate Coordinate;
        public DataRow DataRow;
    }

    public class FeatureList : List<Feature>
    {
        readonly DataTable table;
        public FeatureList(DataTable t) { table = t; }

        // A new point feature gets a new row in the feature set's table.
        public Feature Add(Coordinate c)
        {
            var f = new Feature { Coordinate = c, DataRow = table.NewRow() };
            table.Rows.Add(f.DataRow);
            Add(f);
            return f;
        }
    }

    public class FeatureSet
    {
        public FeatureType FeatureType;
        public ProjectionInfo Projection { get; set; }
        public DataTable DataTable { get; } = new DataTable();
        public FeatureList Features { get; }
        public FeatureSet(FeatureType featureType) { FeatureType = featureType; Features = new FeatureList(DataTable); }
    }
}

namespace DotSpatial.Symbology
{
    public enum ClassificationType { Quantities }

    // A range of values [Minimum, Maximum] with a colour running from LowColor to HighColor.
    public class Category
    {
        public string LegendText;
        public double Minimum, Maximum;
        public Color LowColor, HighColor;

        public Color GetColor() => LowColor;

        public Color ColorOf(double v)
        {
            double t = Maximum > Minimum ? (v - Minimum) / (Maximum - Minimum) : 0;
            Func<int, int, int> mix = (a, b) => (int)(a + (b - a) * t);
            return Color.FromArgb(mix(LowColor.A, HighColor.A), mix(LowColor.R, HighColor.R), mix(LowColor.G, HighColor.G), mix(LowColor.B, HighColor.B));
        }
    }

    public class ColorCategory : Category
    {
        public ColorCategory(double startValue, double endValue, Color lowColor, Color highColor)
        {
            Minimum = startValue; Maximum = endValue; LowColor = lowColor; HighColor = highColor;
        }
        public ColorCategory(double value, Color color) : this(value, value, color, color) { }
    }

    public class ColorScheme
    {
        public List<ColorCategory> Categories = new List<ColorCategory>();
        public void AddCategory(ColorCategory category) { Categories.Add(category); }

        // The first category whose range holds the value gives the colour; no category, no colour.
        public Color ColorOf(double v)
        {
            var c = Categories.FirstOrDefault(k => v >= k.Minimum && v <= k.Maximum);
            return c == null ? Color.Transparent : c.ColorOf(v);
        }
    }

    public class RasterSymbolizer
    {
        public ColorScheme Scheme;
        public void Refresh() { }
    }

    public class PolygonSymbolizer
    {
        public Color FillColor, OutlineColor;
        public PolygonSymbolizer(Color fillColor, Color outlineColor) { FillColor = fillColor; OutlineColor = outlineColor; }
        public void SetFillColor(Color color) { FillColor = color; }
    }

    public class PolygonCategory : Category
    {
        public PolygonSymbolizer Symbolizer;
    }

    public class EditorSettings
    {
        public ClassificationType ClassificationType;
        public int NumBreaks = 5, IntervalRoundingDigits;
        public string FieldName;
    }

    public class PolygonScheme
    {
        public string LegendText;
        public EditorSettings EditorSettings = new EditorSettings();
        public List<PolygonCategory> Categories = new List<PolygonCategory>();

        // Equal intervals of FieldName's values, coloured from light yellow to dark red.
        public void CreateCategories(DataTable table)
        {
            Categories.Clear();
            var vals = table.Rows.Cast<DataRow>().Select(r => r[EditorSettings.FieldName]).Where(v => v != DBNull.Value).Select(Convert.ToDouble).ToList();
            if (vals.Count == 0) return;
            int n = Math.Max(1, EditorSettings.NumBreaks), d = EditorSettings.IntervalRoundingDigits;
            double min = vals.Min(), step = (vals.Max() - min) / n;
            var ramp = new ColorCategory(0, n - 1, Color.LightYellow, Color.DarkRed);
            for (int i = 0; i < n; i++)
            {
                double lo = Math.Round(min + i * step, d), hi = Math.Round(min + (i + 1) * step, d);
                var c = ramp.ColorOf(i);
                Categories.Add(new PolygonCategory { Minimum = lo, Maximum = hi, LowColor = c, HighColor = c, LegendText = lo + " - " + hi, Symbolizer = new PolygonSymbolizer(c, Color.Black) });
            }
        }
    }

    public interface IFeatureLayer
    {
        void ClearLabels();
    }

    public abstract class Layer : DotSpatial.Controls.IMapLayer
    {
        public string LegendText { get; set; }
        public void LockDispose() { }
        public void UnlockDispose() { }
    }

    public class FeatureLayer : Layer, DotSpatial.Controls.IMapFeatureLayer
    {
        public string LabelExpression;
        public Font LabelFont;
        public Color LabelColor;
        public void ClearLabels() { LabelExpression = null; }
        /// <summary>
        /// The labels are only stored. Map.Draw paints raster layers alone, so feature layers and
        /// their labels never appear, where DotSpatial draws both.
        /// </summary>
        public void AddLabels(string expression, Font font, Color color) { LabelExpression = expression; LabelFont = font; LabelColor = color; }
    }
}

namespace DotSpatial.Controls
{
    public enum FunctionMode { None, Pan, ZoomIn, ZoomOut, Info }
    public enum ActionMode { Prompt }
    public enum ShowExtensionsDialogMode { Default }

    public interface IMapLayer
    {
        string LegendText { get; set; }
        void LockDispose();
        void UnlockDispose();
    }

    public interface IMapFeatureLayer : IMapLayer, IFeatureLayer { }

    public interface IMapRasterLayer : IMapLayer
    {
        RasterSymbolizer Symbolizer { get; }
        void WriteBitmap();
    }

    public class MapPolygonLayer : FeatureLayer
    {
        public PolygonSymbolizer Symbolizer { get; set; } = new PolygonSymbolizer(Color.Transparent, Color.Black);
        public FeatureSet DataSet { get; } = new FeatureSet(FeatureType.Polygon);
        public PolygonScheme Symbology { get; set; }
    }

    public class MapRasterLayer : Layer, IMapRasterLayer
    {
        public IRaster DataSet;
        public Bitmap Bitmap;
        public RasterSymbolizer Symbolizer { get; } = new RasterSymbolizer();

        public MapRasterLayer(IRaster raster)
        {
            DataSet = raster;
            LegendText = Path.GetFileNameWithoutExtension(raster.Filename);
            Symbolizer.Scheme = new ColorScheme();
            Symbolizer.Scheme.AddCategory(new ColorCategory(raster.Minimum, raster.Maximum, Color.LightYellow, Color.DarkGreen));
        }

        public Rectangle Data;

        // One pixel per cell, in its category colour; NoData cells stay transparent. Data is the block
        // of cells that hold a value (the whole raster when none does); the bitmap holds that block.
        public void WriteBitmap()
        {
            var r = DataSet;
            var b = new Bitmap(r.NumColumns, r.NumRows);
            int x0 = r.NumColumns, y0 = r.NumRows, x1 = -1, y1 = -1;
            for (int i = 0; i < r.NumRows; i++)
                for (int j = 0; j < r.NumColumns; j++)
                    if (r.Value[i, j] != r.NoDataValue && Symbolizer.Scheme != null)
                    {
                        b.SetPixel(j, i, Symbolizer.Scheme.ColorOf(r.Value[i, j]));
                        x0 = Math.Min(x0, j); y0 = Math.Min(y0, i); x1 = Math.Max(x1, j); y1 = Math.Max(y1, i);
                    }
            Data = x1 < 0 ? new Rectangle(0, 0, r.NumColumns, r.NumRows) : Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
            Bitmap = b.Clone(Data, b.PixelFormat);
        }
    }

    // Layer 0 is drawn first (bottom), the last layer on top.
    public class MapLayerCollection : Collection<IMapLayer>
    {
        readonly Map map;
        public MapLayerCollection(Map m) { map = m; }
        public void SuspendEvents() { }
        public void ResumeEvents() { map.Invalidate(); }
        public IMapLayer Add(string fileName)
        {
            var l = new MapPolygonLayer { LegendText = Path.GetFileNameWithoutExtension(fileName) };
            Add(l);
            return l;
        }
        public IMapLayer Add(IRaster raster)
        {
            var l = new MapRasterLayer(raster);
            Add(l);
            return l;
        }
        protected override void InsertItem(int index, IMapLayer item) { base.InsertItem(index, item); map.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); map.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); map.Invalidate(); }
    }

    public class Map : UserControl
    {
        Legend legend;
        public bool CollectAfterDraw, CollisionDetection, ExtendBuffer, IsBusy, IsZoomedToMaxExtent, RedrawLayersWhileResizing, SelectionEnabled, ZoomOutFartherThanMaxExtent;
        public object ProgressHandler;
        public ActionMode ProjectionModeDefine, ProjectionModeReproject;
        /// <summary>
        /// This is never read, so the mouse neither pans nor zooms, unlike the DotSpatial map,
        /// whose function modes drive those tools.
        /// </summary>
        public FunctionMode FunctionMode;
        public ProjectionInfo Projection = new ProjectionInfo();
        public MapLayerCollection Layers { get; }

        public Map() { Layers = new MapLayerCollection(this); DoubleBuffered = true; }

        public Legend Legend { get { return legend; } set { legend = value; if (value != null) value.Map = this; } }

        // What the map shows, drawn anew at the control's size.
        public Image BufferedImage
        {
            get
            {
                var b = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
                using (var g = Graphics.FromImage(b)) Draw(g);
                return b;
            }
        }

        public void ClearLayers() { Layers.Clear(); }
        /// <summary>
        /// Both calls only repaint. The view is always fitted to the valued raster cells, with no
        /// stored extent or history to return to, unlike DotSpatial.
        /// </summary>
        public void ZoomToMaxExtent() { Invalidate(); }
        public void ZoomToPrevious() { Invalidate(); }
        public IMapFeatureLayer[] GetFeatureLayers() => Layers.OfType<IMapFeatureLayer>().ToArray();

        public IMapLayer AddLayer()
        {
            using (var d = new OpenFileDialog { Filter = "Shapefile (*.shp)|*.shp|*.*|*.*" })
                return d.ShowDialog() == DialogResult.OK ? Layers.Add(d.FileName) : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics);
            legend?.Invalidate();
        }

        // The cells that hold values in the raster layers are fitted into the control, kept square.
        void Draw(Graphics g)
        {
            g.Clear(BackColor);
            var rs = Layers.OfType<MapRasterLayer>().ToList();
            if (rs.Count == 0) return;
            foreach (var l in rs) if (l.Bitmap == null) l.WriteBitmap();
            Func<MapRasterLayer, Extent> ext = l =>
            {
                var a = l.DataSet.Bounds?.Extent ?? new Extent(0, 0, l.DataSet.NumColumns, l.DataSet.NumRows);
                double w = (a.MaxX - a.MinX) / l.DataSet.NumColumns, h = (a.MaxY - a.MinY) / l.DataSet.NumRows;
                return new Extent(a.MinX + l.Data.Left * w, a.MaxY - l.Data.Bottom * h, a.MinX + l.Data.Right * w, a.MaxY - l.Data.Top * h);
            };
            double x0 = rs.Min(l => ext(l).MinX), y0 = rs.Min(l => ext(l).MinY), x1 = rs.Max(l => ext(l).MaxX), y1 = rs.Max(l => ext(l).MaxY);
            var c = ClientSize;
            double s = Math.Min(c.Width / (x1 - x0), c.Height / (y1 - y0));
            double ox = (c.Width - (x1 - x0) * s) / 2, oy = (c.Height - (y1 - y0) * s) / 2;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            foreach (var l in rs)
            {
                var e = ext(l);
                g.DrawImage(l.Bitmap, (float)(ox + (e.MinX - x0) * s), (float)(oy + (y1 - e.MaxY) * s), (float)((e.MaxX - e.MinX) * s), (float)((e.MaxY - e.MinY) * s));
            }
        }
    }

    // Lists the map's layers, top layer first, each with its categories' colours and texts.
    public class Legend : Control
    {
        public Map Map;
        public Rectangle ControlRectangle, DocumentRectangle;
        public bool HorizontalScrollEnabled, VerticalScrollEnabled, IsInitialized, ResetOnResize;
        public int Indentation;
        public object ProgressHandler;
        public Color SelectionFontColor, SelectionHighlight;

        public Legend() { DoubleBuffered = true; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Map == null) return;
            var g = e.Graphics;
            int y = 4, h = Font.Height + 2;
            foreach (var l in Map.Layers.Reverse())
            {
                g.DrawString(l.LegendText, Font, Brushes.Black, 4, y);
                y += h;
                var cats = (IEnumerable<Category>)(l as MapRasterLayer)?.Symbolizer.Scheme?.Categories ?? (l as MapPolygonLayer)?.Symbology?.Categories ?? new List<PolygonCategory>();
                foreach (var k in cats)
                {
                    using (var b = new LinearGradientBrush(new Rectangle(16, y, 20, h - 4), k.LowColor, k.HighColor, 0f))
                        g.FillRectangle(b, 16, y, 20, h - 4);
                    g.DrawString(k.LegendText, Font, Brushes.Black, 40, y);
                    y += h;
                }
            }
        }
    }

    public class AppManager : Component
    {
        public List<string> Directories;
        public object DockManager, HeaderControl, ProgressHandler;
        public Legend Legend;
        public Map Map;
        public ShowExtensionsDialogMode ShowExtensionsDialogMode;
    }

    // The print layout: a window showing the map's image.
    public class LayoutForm : Form
    {
        Map map;
        public Map MapControl
        {
            get { return map; }
            set
            {
                map = value;
                Text = "Layout";
                ClientSize = value.ClientSize;
                // This is a snapshot taken when the map is assigned and is not redrawn when the
                // map changes; it has none of the page elements of DotSpatial's layout editor.
                BackgroundImage = value.BufferedImage;
                BackgroundImageLayout = ImageLayout.Zoom;
            }
        }
    }
}
