// Stand-in for System.Windows.Forms.DataVisualization (the Chart control). Mono's copy is a shell that throws
// NotImplementedException as soon as a ChartArea is added, and no served package replaces it. Same assembly name,
// version and public key, so Mono loads this one from beside maesto.exe; Windows keeps the framework's own.
// It holds only what MAESTRO uses (analysisChartScreen.vibrateGraphDraw and vibrateAnalysisScreen): a Chart with
// chart areas (X and Y axes with Minimum, Maximum and Crossing), series of points drawn as points or lines, and
// titles, and it draws them for real.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Imitates the chart control. Chart areas, axes, series of points and titles sit in
    /// collections that attach each added element to the owning Chart. Setters of axis and series
    /// properties, and collection changes, invalidate that chart so it repaints. OnPaint gathers
    /// the points of series in the first chart area and takes each axis range from Minimum and
    /// Maximum, or from the data when they are NaN. It draws a grid with labels and the crossing
    /// axes, then each series as filled markers or joined lines, clipped to the plot rectangle.
    /// </summary>
    public enum SeriesChartType
    {
        Point = 0,
        /// <summary>
        /// Only two of the library's chart types exist here; their values, 0 and 3, match its Point
        /// and Line.
        /// </summary>
        Line = 3,
    }

    public abstract class ChartElement
    {
        internal Chart chart;

        internal virtual void Attach(Chart owner)
        {
            chart = owner;
        }

        internal void Changed()
        {
            if (chart != null) chart.Invalidate();
        }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        private string name = "";

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
    }

    public abstract class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        internal Chart chart;

        internal void Attach(Chart owner)
        {
            chart = owner;
            foreach (T item in this) item.Attach(owner);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Attach(chart);
            if (chart != null) chart.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            item.Attach(chart);
            if (chart != null) chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (chart != null) chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (chart != null) chart.Invalidate();
        }
    }

    public abstract class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
    }

    /// <summary>
    /// A title keeps only a name, and OnPaint never draws titles, while the real control renders
    /// each title's text.
    /// </summary>
    public class Title : ChartNamedElement
    {
    }

    public class Axis : ChartNamedElement
    {
        private double maximum = double.NaN;
        private double minimum = double.NaN;
        private double crossing = double.NaN;

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; Changed(); }
        }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; Changed(); }
        }

        public double Crossing
        {
            get { return crossing; }
            set { crossing = value; Changed(); }
        }
    }

    public class ChartArea : ChartNamedElement
    {
        private readonly Axis axisX = new Axis();
        private readonly Axis axisY = new Axis();

        public Axis AxisX
        {
            get { return axisX; }
        }

        public Axis AxisY
        {
            get { return axisY; }
        }

        internal override void Attach(Chart owner)
        {
            base.Attach(owner);
            axisX.Attach(owner);
            axisY.Attach(owner);
        }
    }

    public class DataPointCustomProperties : ChartNamedElement
    {
        private Color color = Color.Empty;
        private int borderWidth = 1;
        private int markerSize = 5;

        public Color Color
        {
            get { return color; }
            set { color = value; Changed(); }
        }

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Changed(); }
        }

        public int MarkerSize
        {
            get { return markerSize; }
            set { markerSize = value; Changed(); }
        }
    }

    public class DataPoint : DataPointCustomProperties
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }

        public double[] YValues { get; set; }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        public int AddXY(object xValue, params object[] yValue)
        {
            return AddXY(Convert.ToDouble(xValue), Convert.ToDouble(yValue[0]));
        }
    }

    public class Series : DataPointCustomProperties
    {
        private readonly DataPointCollection points = new DataPointCollection();
        private string chartArea = "";
        private SeriesChartType chartType = SeriesChartType.Point;

        public DataPointCollection Points
        {
            get { return points; }
        }

        public string ChartArea
        {
            get { return chartArea; }
            set { chartArea = value; Changed(); }
        }

        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; Changed(); }
        }

        internal override void Attach(Chart owner)
        {
            base.Attach(owner);
            points.Attach(owner);
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private readonly ChartAreaCollection chartAreas = new ChartAreaCollection();
        private readonly SeriesCollection series = new SeriesCollection();
        private readonly TitleCollection titles = new TitleCollection();
        /// <summary>
        /// A series with no color set takes one of these four by its index in the collection, not a
        /// colour from the real control's default BrightPastel palette.
        /// </summary>
        private static readonly Color[] palette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkViolet };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            chartAreas.Attach(this);
            series.Attach(this);
            titles.Attach(this);
        }

        public ChartAreaCollection ChartAreas
        {
            get { return chartAreas; }
        }

        public SeriesCollection Series
        {
            get { return series; }
        }

        public TitleCollection Titles
        {
            get { return titles; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private static void range(Axis axis, double dataMin, double dataMax, out double min, out double max)
        {
            min = double.IsNaN(axis.Minimum) ? dataMin : axis.Minimum;
            max = double.IsNaN(axis.Maximum) ? dataMax : axis.Maximum;
            if (double.IsInfinity(min) || double.IsInfinity(max)) { min = 0; max = 1; }
            if (max <= min) max = min + 1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            // Fixed pixel margins stand in for the library's automatic layout of labels and
            // titles.
            Rectangle plot = new Rectangle(45, 10, Math.Max(1, Width - 60), Math.Max(1, Height - 35));

            foreach (ChartArea area in chartAreas)
            {
                double dataMinX = double.PositiveInfinity, dataMaxX = double.NegativeInfinity;
                double dataMinY = double.PositiveInfinity, dataMaxY = double.NegativeInfinity;
                foreach (Series s in series)
                {
                    if (!inArea(s, area)) continue;
                    foreach (DataPoint p in s.Points)
                    {
                        dataMinX = Math.Min(dataMinX, p.XValue); dataMaxX = Math.Max(dataMaxX, p.XValue);
                        dataMinY = Math.Min(dataMinY, p.YValues[0]); dataMaxY = Math.Max(dataMaxY, p.YValues[0]);
                    }
                }
                double minX, maxX, minY, maxY;
                range(area.AxisX, dataMinX, dataMaxX, out minX, out maxX);
                range(area.AxisY, dataMinY, dataMaxY, out minY, out maxY);
                Func<double, float> px = x => (float)(plot.Left + (x - minX) / (maxX - minX) * plot.Width);
                Func<double, float> py = y => (float)(plot.Bottom - (y - minY) / (maxY - minY) * plot.Height);

                // 軸と目盛り
                double crossY = double.IsNaN(area.AxisX.Crossing) ? minY : Math.Max(minY, Math.Min(maxY, area.AxisX.Crossing));
                double crossX = double.IsNaN(area.AxisY.Crossing) ? minX : Math.Max(minX, Math.Min(maxX, area.AxisY.Crossing));
                using (Pen grid = new Pen(Color.Gainsboro))
                using (Brush text = new SolidBrush(ForeColor))
                {
                    // There are always five grid lines per axis at equal steps (0 to 10 gives 0,
                    // 2.5, 5, 7.5, 10), not the library's rounded automatic intervals.
                    for (int i = 0; i <= 4; i++)
                    {
                        double vx = minX + (maxX - minX) * i / 4, vy = minY + (maxY - minY) * i / 4;
                        g.DrawLine(grid, px(vx), plot.Top, px(vx), plot.Bottom);
                        g.DrawLine(grid, plot.Left, py(vy), plot.Right, py(vy));
                        g.DrawString(Math.Round(vx, 3).ToString(), Font, text, px(vx) - 12, plot.Bottom + 4);
                        g.DrawString(Math.Round(vy, 3).ToString(), Font, text, 2, py(vy) - 6);
                    }
                    g.DrawRectangle(Pens.Gray, plot);
                    g.DrawLine(Pens.Black, plot.Left, py(crossY), plot.Right, py(crossY));
                    g.DrawLine(Pens.Black, px(crossX), plot.Top, px(crossX), plot.Bottom);
                }

                // 系列
                g.SetClip(plot);
                int index = 0;
                foreach (Series s in series)
                {
                    Color c = s.Color.IsEmpty ? palette[index % palette.Length] : s.Color;
                    index++;
                    if (!inArea(s, area)) continue;
                    using (Pen pen = new Pen(c, s.BorderWidth))
                    using (Brush brush = new SolidBrush(c))
                    {
                        PointF? last = null;
                        foreach (DataPoint p in s.Points)
                        {
                            PointF q = new PointF(px(p.XValue), py(p.YValues[0]));
                            if (s.ChartType == SeriesChartType.Line)
                            {
                                if (last.HasValue) g.DrawLine(pen, last.Value, q);
                                last = q;
                            }
                            else
                            {
                                g.FillEllipse(brush, q.X - s.MarkerSize / 2f, q.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                            }
                        }
                    }
                }
                g.ResetClip();
                break; // 描くのは最初の ChartArea だけ
            }
        }

        private bool inArea(Series s, ChartArea area)
        {
            return string.IsNullOrEmpty(s.ChartArea) || s.ChartArea == area.Name || chartAreas.Count == 1;
        }
    }
}
