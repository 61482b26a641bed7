// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting; Mono's
// copy is unimplemented): only the types and members Sim4Tree calls. A Chart holds areas, series,
// points, titles and legends and paints its series simply: columns (Bar is drawn as columns), lines,
// points or a pie, with axis values and titles, point labels and the legend texts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Draw runs on each paint and from SaveImage. It first fills series that name DataTable
    /// columns when DataSource has changed, then stacks the titles from the top, puts a legend at
    /// the right and a plot below. The first series that has points decides between a pie and an
    /// axis chart. DataBindCrossTable adds points and asks for a repaint.
    /// </summary>
    public enum SeriesChartType { Point, Line, Bar, Column, Pie }
    public enum ChartDashStyle { NotSet, Solid }
    public enum ChartColorPalette { None, Bright, SeaGreen }
    public enum AxisEnabled { Auto, True, False }
    public enum ChartImageFormat { Png, Bmp, Jpeg }

    [Flags]
    public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, StaggeredLabels = 4, LabelsAngleStep30 = 8, LabelsAngleStep45 = 16, LabelsAngleStep90 = 32, WordWrap = 64 }

    public class ChartPaintEventArgs : EventArgs { }

    public class ChartNamedElement
    {
        public string Name;
    }

    public class NamedList<T> : List<T> where T : ChartNamedElement
    {
        /// <summary>
        /// A name that is not in the list gives null here, and DataBindCrossTable relies on that;
        /// the library's indexer throws instead.
        /// </summary>
        public T this[string name] => Find(e => e.Name == name);
    }

    public class Grid { public bool Enabled = true; }
    public class LabelStyle { public bool TruncatedLabels; }

    /// <summary>
    /// Draw reads only Minimum, Maximum and Title of AxisY and Title and Enabled of AxisX; grid,
    /// interval, label-fit and start-from-zero settings change nothing here, unlike the library.
    /// </summary>
    public class Axis
    {
        public bool IsStartedFromZero = true;
        public Grid MajorGrid = new Grid();
        public LabelStyle LabelStyle = new LabelStyle();
        public LabelAutoFitStyles LabelAutoFitStyle;
        public double Minimum = double.NaN, Maximum = double.NaN, Interval;
        public string Title = "";
        public AxisEnabled Enabled;
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX = new Axis(), AxisY = new Axis();
        public ChartDashStyle BorderDashStyle;
        public void RecalculateAxesScale() { }
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled = true, IsDockedInsideChartArea;
        public Color BorderColor;
        public string DockedToChartArea, Title;
        public StringAlignment TitleAlignment;
        public Font TitleFont;
    }

    public class Title : ChartNamedElement
    {
        public string Text = "";
        public Font Font;
        public int BorderWidth;
    }

    public class DataPoint
    {
        public double XValue;
        public double[] YValues;
        public string AxisLabel = "";
        public Color Color;
        public DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        // A text (or empty) X value becomes the point's axis label, and the point is placed by its index.
        public int AddXY(object xValue, double yValue)
        {
            var s = xValue is string || xValue is DBNull ? xValue.ToString() : null;
            Add(new DataPoint(s == null ? Convert.ToDouble(xValue) : Count + 1, yValue) { AxisLabel = s ?? "" });
            return Count - 1;
        }
    }

    public class Series : ChartNamedElement
    {
        public string ChartArea, Legend, Label = "", LegendText = "", XValueMember, YValueMembers;
        public Font Font;
        public SeriesChartType ChartType = SeriesChartType.Column;
        public DataPointCollection Points = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Palette is never read, so colours always come from this fixed list, while the library
        /// switches colours by the Palette setting.
        /// </summary>
        static readonly Color[] palette = { Color.FromArgb(0, 128, 0), Color.Blue, Color.Purple, Color.Lime, Color.Fuchsia, Color.Teal, Color.Yellow, Color.Gray, Color.Aqua, Color.Navy, Color.Green, Color.Red };
        object bound;
        public Color BorderlineColor;
        public ChartDashStyle BorderlineDashStyle;
        public ChartColorPalette Palette;
        public object DataSource;
        public NamedList<ChartArea> ChartAreas = new NamedList<ChartArea>();
        public NamedList<Legend> Legends = new NamedList<Legend>();
        public NamedList<Series> Series = new NamedList<Series>();
        public NamedList<Title> Titles = new NamedList<Title>();
        public event EventHandler<ChartPaintEventArgs> PrePaint;

        public Chart() { DoubleBuffered = true; ResizeRedraw = true; }
        public void BeginInit() { }
        public void EndInit() { }

        // One series per distinct value of seriesGroupByField, with xField as X and yFields as Y.
        public void DataBindCrossTable(IEnumerable dataSource, string seriesGroupByField, string xField, string yFields, string otherFields)
        {
            // otherFields is ignored and yFields is read as one column, whereas the library binds
            // extra point properties from otherFields and accepts several Y fields.
            foreach (IDataRecord r in dataSource)
            {
                string name = Convert.ToString(r[seriesGroupByField]);
                var s = Series[name];
                if (s == null) Series.Add(s = new Series { Name = name });
                if (!(r[yFields] is DBNull)) s.Points.AddXY(r[xField], Convert.ToDouble(r[yFields]));
            }
            Invalidate();
        }

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (var b = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (var g = Graphics.FromImage(b)) Draw(g);
                b.Save(imageStream, new[] { ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Jpeg }[(int)format]);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PrePaint?.Invoke(this, new ChartPaintEventArgs());
            Draw(e.Graphics);
        }

        // Series with XValueMember/YValueMembers take their points from DataSource (a DataTable) when it changes.
        void BindDataSource()
        {
            if (bound == DataSource) return;
            bound = DataSource;
            // Only a DataTable binds; any other DataSource leaves the series unchanged, while the
            // library also binds views, readers and other enumerables.
            var t = DataSource as DataTable;
            if (t != null)
                foreach (var s in Series.Where(q => !string.IsNullOrEmpty(q.YValueMembers)))
                {
                    s.Points.Clear();
                    foreach (DataRow r in t.Rows)
                        if (!(r[s.YValueMembers] is DBNull)) s.Points.AddXY(r[s.XValueMember], Convert.ToDouble(r[s.YValueMembers]));
                }
        }

        Color ColorOf(DataPoint p, int i) => p.Color.IsEmpty ? palette[i % palette.Length] : p.Color;

        void Draw(Graphics g)
        {
            BindDataSource();
            g.Clear(BackColor);
            var f = Font;
            var ink = Brushes.Black;
            if (BorderlineDashStyle == ChartDashStyle.Solid) g.DrawRectangle(new Pen(BorderlineColor), 0, 0, Width - 1, Height - 1);
            float top = 4;
            foreach (var t in Titles.Where(t => !string.IsNullOrEmpty(t.Text)))
            {
                var tf = t.Font ?? f;
                g.DrawString(t.Text, tf, ink, new RectangleF(0, top, Width, tf.Height + 2), new StringFormat { Alignment = StringAlignment.Center });
                top += tf.Height + 2;
            }
            var all = Series.Where(s => s.Points.Count > 0).ToList();
            bool pie = all.Count > 0 && all[0].ChartType == SeriesChartType.Pie;
            // legend: one entry per series, or per point of a pie
            var leg = Legends.Count > 0 ? Legends[0] : null;
            var entries = pie ? all[0].Points.Select((p, i) => Tuple.Create(p.AxisLabel != "" ? p.AxisLabel : p.XValue.ToString(), ColorOf(p, i)))
                              : all.Select((s, i) => Tuple.Create(s.LegendText != "" ? s.LegendText : s.Name, palette[i % palette.Length]));
            float right = Width - 8;
            if (leg != null && leg.Enabled && entries.Any())
            {
                float lw = Math.Min(Width / 3, entries.Max(e => g.MeasureString(e.Item1, f).Width) + 30), ly = top + 6;
                right = Width - lw - 10;
                if (!string.IsNullOrEmpty(leg.Title)) { g.DrawString(leg.Title, leg.TitleFont ?? f, ink, right + 6, ly); ly += f.Height + 2; }
                foreach (var e in entries)
                {
                    g.FillRectangle(new SolidBrush(e.Item2), right + 6, ly + 2, 14, f.Height - 4);
                    g.DrawString(e.Item1, f, ink, right + 24, ly);
                    ly += f.Height + 1;
                }
            }
            // Only the first chart area and the first legend are used, and each series' ChartArea
            // and Legend names are ignored.
            var area = ChartAreas.Count > 0 ? ChartAreas[0] : new ChartArea();
            var plot = new RectangleF(56, top + 10 + (area.AxisY.Title != "" ? f.Height : 0), right - 64, Height - top - 30 - 2 * f.Height);
            if (all.Count == 0 || plot.Width < 10 || plot.Height < 10) return;
            if (pie)
            {
                var pts = all[0].Points;
                double sum = pts.Sum(p => Math.Abs(p.YValues[0]));
                float d = Math.Min(plot.Width, plot.Height), a = -90;
                for (int i = 0; i < pts.Count && sum > 0; i++)
                {
                    float sweep = (float)(Math.Abs(pts[i].YValues[0]) / sum * 360);
                    g.FillPie(new SolidBrush(ColorOf(pts[i], i)), plot.X + (plot.Width - d) / 2, plot.Y, d, d, a, sweep);
                    a += sweep;
                }
                return;
            }
            // axis ranges
            var xs = all.SelectMany(s => s.Points).Select(p => p.XValue).Distinct().OrderBy(x => x).ToList();
            var ys = all.SelectMany(s => s.Points).Select(p => p.YValues[0]).ToList();
            double step = xs.Count > 1 ? (xs.Last() - xs[0]) / (xs.Count - 1) : 1;
            double x0 = xs[0] - step / 2, x1 = xs.Last() + step / 2;
            double y0 = double.IsNaN(area.AxisY.Minimum) ? Math.Min(0, ys.Min()) : area.AxisY.Minimum;
            double y1 = double.IsNaN(area.AxisY.Maximum) ? ys.Max() * 1.1 : area.AxisY.Maximum;
            if (y1 <= y0) y1 = y0 + 1;
            Func<double, float> px = x => (float)(plot.X + (x - x0) / (x1 - x0) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (Math.Max(y0, Math.Min(y1, y)) - y0) / (y1 - y0) * plot.Height);
            // axes, values and titles
            g.DrawLine(Pens.Black, plot.X, plot.Bottom, plot.Right, plot.Bottom);
            g.DrawLine(Pens.Black, plot.X, plot.Y, plot.X, plot.Bottom);
            for (int i = 0; i <= 5; i++)
            {
                double v = y0 + (y1 - y0) * i / 5;
                g.DrawLine(Pens.LightGray, plot.X + 1, py(v), plot.Right, py(v));
                var txt = v.ToString("0.##");
                g.DrawString(txt, f, ink, plot.X - g.MeasureString(txt, f).Width - 2, py(v) - f.Height / 2);
            }
            if (area.AxisX.Enabled != AxisEnabled.False)
            {
                float last = -1000;
                foreach (var x in xs)
                {
                    var lab = all.SelectMany(s => s.Points).First(p => p.XValue == x).AxisLabel;
                    var txt = lab != "" ? lab : x.ToString("0.##");
                    float w = g.MeasureString(txt, f).Width, cx = px(x) - w / 2;
                    if (cx < last + 4) continue;
                    g.DrawString(txt, f, ink, cx, plot.Bottom + 2);
                    last = cx + w;
                }
            }
            g.DrawString(area.AxisX.Title, f, ink, new RectangleF(plot.X, plot.Bottom + f.Height + 4, plot.Width, f.Height + 2), new StringFormat { Alignment = StringAlignment.Center });
            g.DrawString(area.AxisY.Title, f, ink, 4, plot.Y - f.Height - 4);
            // series
            var cols = all.Where(s => s.ChartType == SeriesChartType.Column || s.ChartType == SeriesChartType.Bar).ToList();
            float bw = (float)(step / (x1 - x0) * plot.Width * 0.8 / Math.Max(1, cols.Count));
            for (int k = 0; k < all.Count; k++)
            {
                var s = all[k];
                int ci = cols.IndexOf(s);
                double sum = s.Points.Sum(p => p.YValues[0]);
                PointF? prev = null;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    var p = s.Points[i];
                    var c = ColorOf(p, k);
                    float x = px(p.XValue), y = py(p.YValues[0]), yb = py(0);
                    if (ci >= 0)
                    {
                        x = x - bw * cols.Count / 2 + ci * bw;
                        g.FillRectangle(new SolidBrush(c), x, Math.Min(y, yb), Math.Max(1, bw - 1), Math.Abs(yb - y));
                        x += bw / 2;
                    }
                    else
                    {
                        if (s.ChartType == SeriesChartType.Line && prev != null) g.DrawLine(new Pen(c, 2), prev.Value, new PointF(x, y));
                        else if (s.ChartType == SeriesChartType.Point) g.FillEllipse(new SolidBrush(c), x - 3, y - 3, 6, 6);
                        prev = new PointF(x, y);
                    }
                    // Only #PERCENT is understood here, and it is always shown as P1 of the series
                    // total; other keywords are drawn as written, whereas the library replaces
                    // them.
                    var lbl = s.Label.StartsWith("#PERCENT") ? (sum == 0 ? "" : (p.YValues[0] / sum).ToString("P1")) : s.Label;
                    if (lbl != "") g.DrawString(lbl, s.Font ?? f, ink, x - g.MeasureString(lbl, s.Font ?? f).Width / 2, y - f.Height);
                }
            }
        }
    }
}
