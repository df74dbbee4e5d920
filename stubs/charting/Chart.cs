// Stands in for Microsoft's System.Windows.Forms.DataVisualization.Charting chart control,
// which Mono only ships as a shell (adding a ChartArea throws NotImplementedException).
// Only the members SydaLia and its designer code use; each series is drawn plainly in its chart area.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only two types exist here, numbered 0 and 1. The library's enum has many more and gives Line
    /// and Column other numbers.
    /// </summary>
    public enum SeriesChartType
    {
        Line,
        Column
    }

    public class Grid
    {
        /// <summary>
        /// The interval is only stored here, because this stub draws no grid lines. The library
        /// draws them at this interval.
        /// </summary>
        public double Interval { get; set; }
    }

    public class Axis
    {
        private Grid majorGrid = new Grid();
        private Grid minorGrid = new Grid();
        private string title = "";

        public Grid MajorGrid { get { return majorGrid; } }
        public Grid MinorGrid { get { return minorGrid; } }
        public string Title { get { return title; } set { title = value; } }
    }

    public class ChartArea
    {
        private Axis axisX = new Axis();
        private Axis axisY = new Axis();

        public string Name { get; set; }
        public Axis AxisX { get { return axisX; } }
        public Axis AxisY { get { return axisY; } }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        // String x values become axis labels at x = 1, 2, 3...; numbers become the x values.
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Items.Clear();
            IEnumerator[] y = Array.ConvertAll(yValues, v => v.GetEnumerator());
            foreach (object x in xValue)
            {
                DataPoint point = new DataPoint();
                if (x is string)
                {
                    point.AxisLabel = (string)x;
                    point.XValue = Count + 1;
                }
                else
                {
                    point.XValue = Convert.ToDouble(x);
                }
                point.YValues = Array.ConvertAll(y, e => { e.MoveNext(); return Convert.ToDouble(e.Current); });
                Items.Add(point);
            }
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }

    public class Series
    {
        private DataPointCollection points;
        internal Chart Chart;

        public Series()
        {
            points = new DataPointCollection(this);
            ChartType = SeriesChartType.Column;
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get { return points; } }

        internal void Changed()
        {
            if (Chart != null)
            {
                Chart.Invalidate();
            }
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
    }

    public class SeriesCollection : Collection<Series>
    {
        private Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public Series this[string name]
        {
            get
            {
                foreach (Series s in this)
                {
                    if (s.Name == name)
                    {
                        return s;
                    }
                }
                throw new ArgumentException("No series named " + name);
            }
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private ChartAreaCollection chartAreas = new ChartAreaCollection();
        private SeriesCollection series;

        public Chart()
        {
            series = new SeriesCollection(this);
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public ChartAreaCollection ChartAreas { get { return chartAreas; } }
        public SeriesCollection Series { get { return series; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // The chart areas share the control's height, one above the other.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = ClientSize.Height / Math.Max(1, chartAreas.Count);
            for (int i = 0; i < chartAreas.Count; i++)
            {
                DrawArea(e.Graphics, chartAreas[i], new Rectangle(0, i * h, ClientSize.Width, h));
            }
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle bounds)
        {
            // Plot rectangle: room on the left for the y title and values, below for labels and the x title.
            Rectangle r = Rectangle.FromLTRB(bounds.Left + 60, bounds.Top + 10, bounds.Right - 15, bounds.Bottom - 45);
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = 0, yMax = double.MinValue;
            foreach (Series s in series)
            {
                if (s.ChartArea != area.Name) continue;
                double pad = s.ChartType == SeriesChartType.Column ? 0.5 : 0;
                foreach (DataPoint p in s.Points)
                {
                    xMin = Math.Min(xMin, p.XValue - pad);
                    xMax = Math.Max(xMax, p.XValue + pad);
                    yMin = Math.Min(yMin, p.YValues[0]);
                    yMax = Math.Max(yMax, p.YValues[0]);
                }
            }
            g.DrawLine(Pens.Black, r.Left, r.Top, r.Left, r.Bottom);
            g.DrawLine(Pens.Black, r.Left, r.Bottom, r.Right, r.Bottom);
            g.DrawString(area.AxisX.Title, Font, Brushes.Black, (r.Left + r.Right - g.MeasureString(area.AxisX.Title, Font).Width) / 2, r.Bottom + 25);
            g.TranslateTransform(bounds.Left, (r.Top + r.Bottom + g.MeasureString(area.AxisY.Title, Font).Width) / 2);
            g.RotateTransform(-90);
            g.DrawString(area.AxisY.Title, Font, Brushes.Black, 0, 0);
            g.ResetTransform();
            if (xMax < xMin)
            {
                return;
            }
            if (xMax == xMin) { xMin -= 1; xMax += 1; }
            if (yMax <= yMin) yMax = yMin + 1;
            Func<double, float> px = v => (float)(r.Left + (v - xMin) / (xMax - xMin) * r.Width);
            Func<double, float> py = v => (float)(r.Bottom - (v - yMin) / (yMax - yMin) * r.Height);
            // Only the y minimum and maximum are labelled here, plus the first and last x values
            // of numeric series below. The library instead spaces labels along each axis.
            DrawValue(g, yMax, r.Left - 3, py(yMax), true);
            DrawValue(g, yMin, r.Left - 3, py(yMin), true);
            foreach (Series s in series)
            {
                if (s.ChartArea != area.Name || s.Points.Count == 0) continue;
                float w = r.Width / (float)(xMax - xMin) * 0.8f;
                PointF[] line = new PointF[s.Points.Count];
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    line[i] = new PointF(px(p.XValue), py(p.YValues[0]));
                    if (s.ChartType == SeriesChartType.Column)
                    {
                        float top = Math.Min(line[i].Y, py(0));
                        g.FillRectangle(Brushes.SteelBlue, line[i].X - w / 2, top, w, Math.Abs(py(0) - line[i].Y));
                    }
                    if (p.AxisLabel != null)
                    {
                        SizeF size = g.MeasureString(p.AxisLabel, Font);
                        g.DrawString(p.AxisLabel, Font, Brushes.Black, line[i].X - size.Width / 2, r.Bottom + 3);
                    }
                }
                if (s.ChartType == SeriesChartType.Line && line.Length > 1)
                {
                    using (Pen pen = new Pen(Color.SteelBlue, 2))
                    {
                        g.DrawLines(pen, line);
                    }
                }
                if (s.Points[0].AxisLabel == null)
                {
                    DrawValue(g, s.Points[0].XValue, line[0].X, r.Bottom + 3, false);
                    DrawValue(g, s.Points[s.Points.Count - 1].XValue, line[line.Length - 1].X, r.Bottom + 3, false);
                }
            }
        }

        // A value beside the y axis (right-aligned at x) or under the x axis (centred on x).
        private void DrawValue(Graphics g, double v, float x, float y, bool onY)
        {
            string text = v.ToString("0.##");
            SizeF size = g.MeasureString(text, Font);
            g.DrawString(text, Font, Brushes.Black, onY ? x - size.Width : x - size.Width / 2, onY ? y - size.Height / 2 : y);
        }
    }
}
