/*
 * Stand-in for System.Windows.Forms.DataVisualization (not the library). Mono ships that assembly with
 * its Chart unfinished: BeginInit, adding a chart area or a series, clearing points and disposing
 * throw NotImplementedException, so MonitorForm cannot open. This assembly carries the same name and
 * version and the members MonitorForm uses (chart areas with their axes, series of points drawn as a
 * step line, a line or a filled area); Mono loads it from the program's folder in place of its own.
 * It draws the first chart area: background, grid labels at each axis interval, then the series in
 * the order added. Built into stubs/DataVisualization/bin and copied beside prineRix.exe by start.sh.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Draws in OnPaint of a Control; adding, setting, removing or clearing in any of its
    /// collections, and setting the axis limits, interval or area colour, calls Invalidate through
    /// the Owner each element gets when inserted. Unlike the library, this enum holds only three
    /// chart types, with the library's numbers, and there are no legends, titles or drawn markers.
    /// </summary>
    public enum SeriesChartType { Line = 3, StepLine = 5, Area = 13 }

    public class ChartElement
    {
        internal Chart Owner;

        internal void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }
    }

    public class ChartNamedElement : ChartElement
    {
        public string Name { get; set; }
    }

    public class DataPointCustomProperties : ChartNamedElement
    {
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public Color MarkerImageTransparentColor { get; set; }
    }

    public class DataPoint : DataPointCustomProperties
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    /// <summary>A collection that redraws its chart on every change.</summary>
    public class ChartCollection<T> : Collection<T> where T : ChartElement
    {
        internal Chart Owner;

        protected override void InsertItem(int index, T item) { item.Owner = Owner; base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, T item) { item.Owner = Owner; base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }

        private void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }
    }

    public class DataPointCollection : ChartCollection<DataPoint> { }
    public class SeriesCollection : ChartCollection<Series> { }
    public class ChartAreaCollection : ChartCollection<ChartArea> { }

    public class Series : DataPointCustomProperties
    {
        private readonly DataPointCollection m_Points = new DataPointCollection();

        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public int YValuesPerPoint { get; set; } = 1;
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public DataPointCollection Points { get { m_Points.Owner = Owner; return m_Points; } }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class Axis : ChartElement
    {
        private double m_Minimum = double.NaN, m_Maximum = double.NaN, m_Interval;

        public double Minimum { get { return m_Minimum; } set { m_Minimum = value; Changed(); } }
        public double Maximum { get { return m_Maximum; } set { m_Maximum = value; Changed(); } }
        public double Interval { get { return m_Interval; } set { m_Interval = value; Changed(); } }
        public Grid MajorGrid { get; } = new Grid();
    }

    public class ChartArea : ChartNamedElement
    {
        private Color m_BackColor = Color.White;

        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; Changed(); } }
    }

    public class BorderSkin
    {
        public Color BackSecondaryColor { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        private readonly ChartAreaCollection m_ChartAreas = new ChartAreaCollection();
        private readonly SeriesCollection m_Series = new SeriesCollection();

        public Chart()
        {
            m_ChartAreas.Owner = this;
            m_Series.Owner = this;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ChartAreaCollection ChartAreas { get { return m_ChartAreas; } }
        public SeriesCollection Series { get { return m_Series; } }
        public BorderSkin BorderSkin { get; } = new BorderSkin();

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the first chart area is drawn, and every series is plotted in it whatever its
            // ChartArea says, whereas the library draws each area with the series assigned to it.
            if (m_ChartAreas.Count == 0) return;
            ChartArea area = m_ChartAreas[0];
            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(40, 8, Math.Max(1, Width - 52), Math.Max(1, Height - 30));
            double x0, x1, y0, y1;
            range(area.AxisX, m_Series.SelectMany(s => s.Points).Select(p => p.XValue), out x0, out x1);
            range(area.AxisY, m_Series.SelectMany(s => s.Points).Select(p => p.YValues[0]), out y0, out y1);
            Func<double, float> px = x => (float)(plot.Left + (x - x0) / (x1 - x0) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (y - y0) / (y1 - y0) * plot.Height);

            using (Brush back = new SolidBrush(area.BackColor)) g.FillRectangle(back, plot);
            using (Pen gridPen = new Pen(Color.Gray) { DashStyle = Drawing.Drawing2D.DashStyle.Dot })
            {
                foreach (double y in ticks(area.AxisY, y0, y1))
                {
                    g.DrawLine(gridPen, plot.Left, py(y), plot.Right, py(y));
                    g.DrawString(y.ToString("0.##"), Font, Brushes.Black, 2, py(y) - 6);
                }
                foreach (double x in ticks(area.AxisX, x0, x1))
                {
                    if (area.AxisX.MajorGrid.Enabled) g.DrawLine(gridPen, px(x), plot.Top, px(x), plot.Bottom);
                    g.DrawString(x.ToString("0.##"), Font, Brushes.Black, px(x) - 8, plot.Bottom + 3);
                }
            }
            g.DrawRectangle(Pens.Black, plot);

            g.SetClip(plot);
            foreach (Series s in m_Series.Where(s => s.Points.Count > 0))
            {
                PointF[] pts = s.Points.Select(p => new PointF(px(p.XValue), py(p.YValues[0]))).ToArray();
                if (s.ChartType == SeriesChartType.StepLine)
                {
                    pts = pts.SelectMany((p, i) => i == 0 ? new[] { p } : new[] { new PointF(p.X, pts[i - 1].Y), p }).ToArray();
                }
                if (s.ChartType == SeriesChartType.Area)
                {
                    PointF[] poly = new[] { new PointF(pts[0].X, py(0)) }.Concat(pts).Concat(new[] { new PointF(pts[pts.Length - 1].X, py(0)) }).ToArray();
                    using (Brush fill = new SolidBrush(s.Color)) g.FillPolygon(fill, poly);
                }
                if (pts.Length > 1 && (s.ChartType != SeriesChartType.Area || s.BorderWidth > 0))
                {
                    Color c = s.ChartType == SeriesChartType.Area ? s.BorderColor : s.Color;
                    using (Pen pen = new Pen(c, Math.Max(1, s.BorderWidth))) g.DrawLines(pen, pts);
                }
            }
            g.ResetClip();
        }

        /// <summary>The axis limits where set, otherwise those of the data (0 to 1 without data).</summary>
        private static void range(Axis axis, System.Collections.Generic.IEnumerable<double> values, out double min, out double max)
        {
            double[] v = values.ToArray();
            min = !double.IsNaN(axis.Minimum) ? axis.Minimum : v.Length > 0 ? Math.Min(0, v.Min()) : 0;
            max = !double.IsNaN(axis.Maximum) ? axis.Maximum : v.Length > 0 ? v.Max() : 1;
            if (max <= min) max = min + 1;
        }

        private static System.Collections.Generic.IEnumerable<double> ticks(Axis axis, double min, double max)
        {
            double step = axis.Interval > 0 ? axis.Interval : (max - min) / 5;
            for (int i = 0; i <= 100 && min + i * step <= max + step / 1000; i++)
            {
                yield return min + i * step;
            }
        }
    }
}
