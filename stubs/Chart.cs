// Stand-in for the chart control of System.Windows.Forms.DataVisualization, which Mono leaves
// unimplemented. It has only the members that Utils.cs and the window use, under the real names,
// keeps what is set, and paints each series as a line scaled to the first chart area's axes.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only Line exists here, so a new Series defaults to Line. The library's Series defaults to
    /// Column.
    /// </summary>
    public enum SeriesChartType { Line }

    public enum IntervalAutoMode { VariableCount }

    public class LabelStyle
    {
        public bool Enabled { get; set; }
        public int Angle { get; set; }
        public bool IsEndLabelVisible { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
    }

    public class Axis
    {
        /// <summary>
        /// Unset bounds are 0 here. The library defaults them to NaN, which scales the axis
        /// automatically.
        /// </summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double Interval { get; set; }
        public Color LineColor { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsMarginVisible { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class ChartAreaCollection : Collection<ChartArea> { }

    public class Title
    {
        public Title(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class TitleCollection : Collection<Title>
    {
        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new double[] { yValue } });
            return Count - 1;
        }
    }

    public class Series
    {
        public Series(string name) { Name = name; }
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }

        // A new series repaints the chart once the caller has added its points.
        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            chart.Invalidate();
            return series;
        }
    }

    public class Chart : Control
    {
        public Chart() { Series = new SeriesCollection(this); }
        public TitleCollection Titles { get; } = new TitleCollection();
        public SeriesCollection Series { get; }
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();

        /// <summary>
        /// Only lines are painted, within the first area's Minimum and Maximum. Titles, grids,
        /// labels and intervals are stored but not drawn, although the library renders them. A
        /// series with fewer than two points is skipped.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            Axis x = ChartAreas[0].AxisX;
            Axis y = ChartAreas[0].AxisY;
            foreach (Series series in Series)
            {
                if (series.Points.Count < 2) continue;
                PointF[] line = new PointF[series.Points.Count];
                for (int i = 0; i < line.Length; i++)
                {
                    DataPoint p = series.Points[i];
                    line[i] = new PointF((float)((p.XValue - x.Minimum) / (x.Maximum - x.Minimum) * (Width - 1)),
                        (float)((y.Maximum - p.YValues[0]) / (y.Maximum - y.Minimum) * (Height - 1)));
                }
                using (Pen pen = new Pen(series.Color)) e.Graphics.DrawLines(pen, line);
            }
        }
    }
}
