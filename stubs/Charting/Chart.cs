// Stand-in for System.Windows.Forms.DataVisualization.Charting, which throws
// NotImplementedException under Mono. It keeps the state that AnemometerApp's Form1 uses
// (chart areas, series and points, axis titles and limits, the scale view and the X cursor)
// and paints series 0 as a line over the view, with the cursor line. Nothing more.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum Docking { Top, Right, Bottom, Left }
    public enum ChartValueType { Auto, Double, String, DateTime }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum SeriesChartType { Point, Line }
    public enum MarkerStyle { None, Square, Circle }
    public enum ScrollBarButtonStyles { None, SmallScroll, ResetZoom, All }
    public enum AxisArrowStyle { None, Triangle }
    public enum ScrollType { SmallDecrement, SmallIncrement, LargeDecrement, LargeIncrement, First, Last }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Legends = new List<Legend>();
            Titles = new List<string>();
            DoubleBuffered = true;
        }

        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public List<Legend> Legends { get; private set; }
        public List<string> Titles { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        private Rectangle PlotArea
        {
            // The plot area has fixed margins in this stub (50 left, 25 top, 10 right, 30 bottom),
            // unlike the real chart, which lays it out from its titles, legends and axis labels.
            get { return new Rectangle(50, 25, Math.Max(1, Width - 60), Math.Max(1, Height - 55)); }
        }

        /// <summary>The X range shown: the zoomed view, or points 1 to Count.</summary>
        private void ViewRange(out double start, out double size)
        {
            AxisScaleView view = ChartAreas[0].AxisX.ScaleView;
            start = view.Position;
            size = view.Size;
            if (double.IsNaN(size) || size <= 0)
            {
                start = 0;
                size = Math.Max(1, Series.Count > 0 ? Series[0].Points.Count : 1);
            }
        }

        /// <summary>
        /// As the real chart does with a user-enabled cursor, a click moves CursorX to the
        /// number of the point under the mouse before the MouseClick handlers run.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (ChartAreas.Count > 0 && ChartAreas[0].CursorX.IsUserEnabled)
            {
                double start, size;
                ViewRange(out start, out size);
                Rectangle plot = PlotArea;
                ChartAreas[0].CursorX.Position = Math.Round(start + (e.X - plot.Left) * size / plot.Width);
                Invalidate();
            }
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Only series 0 is painted, always as a line whatever its ChartType or marker settings,
        /// and titles, legends, grid lines, axis titles and labels are not drawn; the real chart
        /// paints every series and these elements.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
                return;
            ChartArea area = ChartAreas[0];
            Rectangle plot = PlotArea;
            using (Brush back = new SolidBrush(area.BackColor))
                e.Graphics.FillRectangle(back, plot);
            e.Graphics.DrawRectangle(Pens.Black, plot);
            double start, size;
            ViewRange(out start, out size);
            if (Series.Count > 0 && Series[0].Points.Count > 0)
            {
                DataPointCollection points = Series[0].Points;
                int first = Math.Max(1, (int)Math.Floor(start));
                int last = Math.Min(points.Count, (int)Math.Ceiling(start + size));
                double min = area.AxisY.Minimum, max = area.AxisY.Maximum;
                if (double.IsNaN(min) || double.IsNaN(max))
                {
                    double low = double.MaxValue, high = double.MinValue;
                    for (int i = first; i <= last; i++)
                    {
                        low = Math.Min(low, points[i - 1].YValues[0]);
                        high = Math.Max(high, points[i - 1].YValues[0]);
                    }
                    if (double.IsNaN(min)) min = low;
                    if (double.IsNaN(max)) max = high;
                }
                if (max <= min)
                    max = min + 1;
                List<PointF> line = new List<PointF>();
                for (int i = first; i <= last; i++)
                {
                    float x = (float)(plot.Left + (i - start) * plot.Width / size);
                    float y = (float)(plot.Bottom - (points[i - 1].YValues[0] - min) * plot.Height / (max - min));
                    line.Add(new PointF(x, y));
                }
                // An empty series colour is drawn red in this stub, unlike the real chart, which
                // takes a colour from its palette.
                using (Pen pen = new Pen(Series[0].Color.IsEmpty ? Color.Red : Series[0].Color))
                {
                    if (line.Count > 1)
                        e.Graphics.DrawLines(pen, line.ToArray());
                    else if (line.Count == 1)
                        e.Graphics.DrawEllipse(pen, line[0].X - 2, line[0].Y - 2, 4, 4);
                }
            }
            double cursor = area.CursorX.Position;
            if (!double.IsNaN(cursor) && cursor >= start && cursor <= start + size)
            {
                float x = (float)(plot.Left + (cursor - start) * plot.Width / size);
                using (Pen pen = new Pen(area.CursorX.LineColor))
                    e.Graphics.DrawLine(pen, x, plot.Top, x, plot.Bottom);
            }
        }
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        private readonly Chart chart;
        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        public new void Add(ChartArea area)
        {
            area.Chart = chart;
            base.Add(area);
        }
    }

    public class SeriesCollection : List<Series>
    {
        private readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }

        public new void Add(Series series)
        {
            series.Chart = chart;
            base.Add(series);
            chart.Invalidate();
        }
    }

    public class ChartArea
    {
        public ChartArea() : this("") { }

        public ChartArea(string name)
        {
            Name = name;
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            CursorX = new Cursor();
        }

        internal Chart Chart;
        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Cursor CursorX { get; private set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color BackColor { get; set; }
    }

    public class Axis
    {
        internal Axis(ChartArea area)
        {
            Area = area;
            Minimum = double.NaN;
            Maximum = double.NaN;
            MajorGrid = new Grid();
            LabelStyle = new LabelStyle();
            ScaleView = new AxisScaleView(this);
            ScrollBar = new AxisScrollBar();
        }

        internal ChartArea Area;
        public string Title { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public Grid MajorGrid { get; private set; }
        public LabelStyle LabelStyle { get; private set; }
        public AxisScaleView ScaleView { get; private set; }
        public AxisScrollBar ScrollBar { get; private set; }
        public AxisArrowStyle ArrowStyle { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; }
        public double Size { get; set; }
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
    }

    /// <summary>The shown part of an axis: from Position, Size wide; Size NaN shows it all.</summary>
    public class AxisScaleView
    {
        private readonly Axis axis;
        private double position;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
            Size = double.NaN;
        }

        public bool Zoomable { get; set; }
        /// <summary>
        /// Size can only be set through Zoom in this stub, unlike the real AxisScaleView, where it
        /// can be set directly.
        /// </summary>
        public double Size { get; private set; }

        public double Position
        {
            get { return position; }
            set { position = value; Repaint(); }
        }

        public void Zoom(double viewStart, double viewEnd)
        {
            Size = viewEnd - viewStart;
            Position = viewStart;
        }

        /// <summary>Last moves the view so that it ends at the last point of series 0.</summary>
        public void Scroll(ScrollType scrollType)
        {
            Chart chart = axis.Area.Chart;
            // Every scroll type but Last is ignored here, unlike the real chart, which also moves
            // the view by a small step, a page or to the start.
            if (scrollType != ScrollType.Last || chart == null || chart.Series.Count == 0 || double.IsNaN(Size))
                return;
            Position = Math.Max(0, chart.Series[0].Points.Count - Size);
        }

        private void Repaint()
        {
            if (axis.Area.Chart != null)
                axis.Area.Chart.Invalidate();
        }
    }

    public class Cursor
    {
        public Cursor()
        {
            Position = double.NaN;
            SelectionStart = double.NaN;
            SelectionEnd = double.NaN;
        }

        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public bool AutoScroll { get; set; }
        public Color SelectionColor { get; set; }
        public Color LineColor { get; set; }
        public double Position { get; set; }
        public double SelectionStart { get; set; }
        public double SelectionEnd { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public StringAlignment Alignment { get; set; }
        public Docking Docking { get; set; }
    }

    public class Series
    {
        public Series() : this("") { }

        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection(this);
        }

        internal Chart Chart;
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public ChartValueType XValueType { get; set; }
        public string ToolTip { get; set; }
        public Color Color { get; set; }
        public SeriesChartType ChartType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double[] YValues { get; set; }
    }

    /// <summary>The points of a series; any change repaints the chart.</summary>
    public class DataPointCollection
    {
        private readonly Series series;
        private readonly List<DataPoint> points = new List<DataPoint>();

        internal DataPointCollection(Series series) { this.series = series; }

        public int Count { get { return points.Count; } }
        public DataPoint this[int index] { get { return points[index]; } }

        /// <summary>Appends a point; like the real chart, a string X makes it a label.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double[] y = new double[yValue.Length];
            for (int i = 0; i < y.Length; i++)
                y[i] = Convert.ToDouble(yValue[i]);
            points.Add(new DataPoint { AxisLabel = Convert.ToString(xValue), YValues = y });
            Repaint();
            return points.Count - 1;
        }

        public void RemoveAt(int index)
        {
            points.RemoveAt(index);
            Repaint();
        }

        public void Clear()
        {
            points.Clear();
            Repaint();
        }

        private void Repaint()
        {
            if (series.Chart != null)
                series.Chart.Invalidate();
        }
    }
}
