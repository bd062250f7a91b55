// Stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono lacks: only the members this program calls. Properties hold their values; drawing is
// plain: lines or curves, point marks and labels, strip bands and legend texts. Axis labels, zoom,
// cursors and tooltips stay the real control's.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { Dot, DashDotDot }
    public enum ChartImageFormat { Bmp, Jpeg, Gif, Png }
    public enum ChartValueType { Double, String }
    public enum DateTimeIntervalType { Number }
    public enum Docking { Top }
    public enum LegendStyle { Row }
    public enum LegendTableStyle { Tall }
    public enum MarkerStyle { Diamond, Circle }
    public enum SeriesChartType { Line, FastLine, Spline }
    public enum TextAntiAliasingQuality { SystemDefault }
    public enum TextOrientation { Rotated270 }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Title> Titles { get; } = new List<Title>();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) Draw(g);
                ImageFormat imageFormat = format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg
                    : format == ChartImageFormat.Gif ? ImageFormat.Gif
                    : format == ChartImageFormat.Png ? ImageFormat.Png : ImageFormat.Bmp;
                bitmap.Save(imageFileName, imageFormat);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics);
        }

        private void Draw(Graphics g)
        {
            g.Clear(Color.White);
            // The enabled series' legend texts across the top, each after a mark in its colour.
            float x = 4;
            // Legend texts are drawn for every enabled series even when Legends is empty; the real
            // control shows no legend until a Legend is added.
            foreach (Series s in Series)
            {
                if (!s.Enabled) continue;
                using (Brush b = new SolidBrush(s.Color)) g.FillRectangle(b, x, 8, 12, 3);
                g.DrawString(s.LegendText, Font, Brushes.Black, x + 14, 2);
                x += 34 + g.MeasureString(s.LegendText ?? "", Font).Width;
            }
            if (ChartAreas.Count == 0) return;
            // Only the first area is drawn, and each series' ChartArea name is ignored, so every
            // enabled series lands in it; the real control draws each area and puts each series in
            // the area its name gives.
            ChartArea area = ChartAreas[0];
            Rectangle plot = new Rectangle(40, 24, Math.Max(1, Width - 80), Math.Max(1, Height - 44));
            g.DrawRectangle(Pens.Gray, plot);
            g.SetClip(plot);

            // X is the point's position: the longest enabled series spans the plot's width.
            int count = 0;
            foreach (Series s in Series)
                if (s.Enabled) count = Math.Max(count, s.Points.Count);
            // A point's X is its index times step, and strip offsets and widths count in the same
            // steps: with 5 points on a 400-pixel plot, step is 100, and a strip at IntervalOffset
            // 1 starts 100 pixels in. XValue plays no part even with IsXValueIndexed false, where
            // the real control places points by their X values.
            float step = plot.Width / (float)Math.Max(1, count - 1);

            foreach (StripLine strip in area.AxisX.StripLines)
            {
                RectangleF band = new RectangleF(plot.Left + (float)strip.IntervalOffset * step, plot.Top,
                    Math.Max(1, (float)strip.StripWidth * step), plot.Height);
                using (Brush b = new SolidBrush(strip.BackColor)) g.FillRectangle(b, band);
                using (Brush b = new SolidBrush(strip.ForeColor)) g.DrawString(strip.Text, strip.Font ?? Font, b, band.Left, band.Top);
            }

            foreach (Series s in Series)
            {
                if (!s.Enabled || s.Points.Count < 2) continue;
                Axis axis = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                double min = axis.Minimum, max = axis.Maximum;
                double span = max > min ? max - min : 1;
                PointF[] points = new PointF[s.Points.Count];
                for (int i = 0; i < points.Length; i++)
                    points[i] = new PointF(plot.Left + i * step, plot.Bottom - (float)((s.Points[i].YValues[0] - min) / span * plot.Height));
                // An unset Color stays Color.Empty, whose alpha is 0, so such a series draws
                // nothing here; the real control gives it a palette colour.
                using (Pen pen = new Pen(s.Color, s.BorderWidth))
                    if (s.ChartType == SeriesChartType.Spline) g.DrawCurve(pen, points);
                    else g.DrawLines(pen, points);
                using (Brush mark = new SolidBrush(s.Color))
                using (Brush text = new SolidBrush(s.LabelForeColor.IsEmpty ? Color.Black : s.LabelForeColor))
                    for (int i = 0; i < points.Length; i++)
                    {
                        DataPoint p = s.Points[i];
                        float r = p.MarkerSize / 2f, px = points[i].X, py = points[i].Y;
                        // MarkerStyle defaults to Diamond here, so any point with a MarkerSize
                        // above 0 and no style gets a diamond; in the real control the default is
                        // None, which draws no marker. The series' own MarkerSize and MarkerColor
                        // are not used here.
                        if (p.MarkerSize > 0 && p.MarkerStyle == MarkerStyle.Circle) g.FillEllipse(mark, px - r, py - r, 2 * r, 2 * r);
                        else if (p.MarkerSize > 0)
                            g.FillPolygon(mark, new[] { new PointF(px, py - r), new PointF(px + r, py), new PointF(px, py + r), new PointF(px - r, py) });
                        if (p.Label == null) continue;
                        // Beside the point, on its left where the right side has no room.
                        Font font = s.Font ?? Font;
                        SizeF size = g.MeasureString(p.Label, font);
                        float lx = px + r + 2 + size.Width > plot.Right ? px - r - 2 - size.Width : px + r + 2;
                        g.DrawString(p.Label, font, text, lx, Math.Max(plot.Top, Math.Min(py - size.Height / 2, plot.Bottom - size.Height)));
                    }
            }
            g.ResetClip();
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;
        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(this, null);
            AxisX2 = new Axis(this, null);
            AxisY = new Axis(this, AxisType.Primary);
            AxisY2 = new Axis(this, AxisType.Secondary);
        }

        internal Chart Chart;
        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
    }

    public class Axis
    {
        private readonly ChartArea area;
        private readonly AxisType? yAxisType;
        private double minimum = double.NaN, maximum = double.NaN;

        internal Axis(ChartArea area, AxisType? yAxisType)
        {
            this.area = area;
            this.yAxisType = yAxisType;
            StripLines = new StripLinesCollection(area);
        }

        public bool IsMarginVisible { get; set; }
        public bool IsStartedFromZero { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public StripLinesCollection StripLines { get; }

        /// <summary>The value set, or while unset (NaN) the lowest of the points on this axis.</summary>
        public double Minimum
        {
            get { return double.IsNaN(minimum) ? Range(true) : minimum; }
            set { minimum = value; area.Chart?.Invalidate(); }
        }

        /// <summary>The value set, or while unset (NaN) the highest of the points on this axis.</summary>
        public double Maximum
        {
            get { return double.IsNaN(maximum) ? Range(false) : maximum; }
            set { maximum = value; }
        }

        // The points of the enabled series on this axis: Y values on a Y axis, positions on an X
        // axis; 0 to 100 when there are none.
        private double Range(bool lowest)
        {
            double result = double.NaN;
            if (area.Chart != null)
                foreach (Series s in area.Chart.Series)
                {
                    if (!s.Enabled || (yAxisType != null && s.YAxisType != yAxisType)) continue;
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        double v = yAxisType == null ? i : s.Points[i].YValues[0];
                        if (double.IsNaN(result) || (lowest ? v < result : v > result)) result = v;
                    }
                }
            return double.IsNaN(result) ? (lowest ? 0 : 100) : result;
        }
    }

    public class StripLinesCollection : Collection<StripLine>
    {
        private readonly ChartArea area;
        internal StripLinesCollection(ChartArea area) { this.area = area; }

        protected override void InsertItem(int index, StripLine item)
        {
            item.Area = area;
            base.InsertItem(index, item);
        }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; }
    }

    public class Cursor
    {
        public Color LineColor { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class BorderSkin
    {
        public Color BackColor { get; set; }
    }

    public class Legend
    {
        public float AutoFitMinFontSize { get; set; }
        public Color BackColor { get; set; }
        public List<LegendItem> CustomItems { get; } = new List<LegendItem>();
        public Docking Docking { get; set; }
        public int ItemColumnSpacing { get; set; }
        public LegendStyle LegendStyle { get; set; }
        public string Name { get; set; }
        public Color ShadowColor { get; set; }
        public LegendTableStyle TableStyle { get; set; }
    }

    public class LegendItem
    {
        public List<LegendCell> Cells { get; } = new List<LegendCell>();
    }

    public class LegendCell
    {
        public ContentAlignment Alignment { get; set; }
        public Font Font { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public bool Visible { get; set; }
    }

    public class Series
    {
        private int borderWidth = 1;
        private SeriesChartType chartType;

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Points.Chart?.Invalidate(); }
        }

        public string ChartArea { get; set; }

        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; Points.Chart?.Invalidate(); }
        }

        public Color Color { get; set; }
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; }
        public bool IsXValueIndexed { get; set; }
        public ChartDashStyle LabelBorderDashStyle { get; set; }
        public Color LabelForeColor { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public Color MarkerBorderColor { get; set; }
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; }
        public string Name { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
        public Color ShadowColor { get; set; }
        public string ToolTip { get; set; }
        public ChartValueType XValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public ChartValueType YValueType { get; set; }
        public int YValuesPerPoint { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Chart Chart;

        public int AddXY(object xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Points = this;
            base.InsertItem(index, item);
            Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Chart?.Invalidate();
        }
    }

    public class DataPoint
    {
        internal DataPointCollection Points;
        private string label;
        private int markerSize;

        public object XValue { get; set; }
        public double[] YValues { get; set; }

        public string Label
        {
            get { return label; }
            set { label = value; Points?.Chart?.Invalidate(); }
        }

        public int MarkerSize
        {
            get { return markerSize; }
            set { markerSize = value; Points?.Chart?.Invalidate(); }
        }

        public MarkerStyle MarkerStyle { get; set; }
    }

    public class StripLine
    {
        internal ChartArea Area;
        private Color foreColor;

        public Color BackColor { get; set; }
        public Font Font { get; set; }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Area?.Chart?.Invalidate(); }
        }

        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public double StripWidth { get; set; }
        public DateTimeIntervalType StripWidthType { get; set; }
        public string Text { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public TextOrientation TextOrientation { get; set; }
    }
}
