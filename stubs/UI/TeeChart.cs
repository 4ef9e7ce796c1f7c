// Stand-in for the TeeChart ActiveX chart (AxTeeChart.AxTChart and the TeeChart interfaces it
// returns), written from what PellaTro's code calls: numbered series drawn as lines, points or a
// colour grid, two axes, a cursor tool, an annotation tool and dragging the points of one series.
// Colours are COM colours, uint 0x00BBGGRR.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TeeChart
{
    public interface IValueList
    {
        double get_Value(int index);
        void set_Value(int index, double value);
    }

    public interface IPen { uint Color { get; set; } }
    public interface IBrush { uint Color { get; set; } }

    public interface IPointer
    {
        IPen Pen { get; }
        IBrush Brush { get; }
    }

    public interface ILineSeries
    {
        IPen LinePen { get; }
        IPointer Pointer { get; }
    }

    public interface IPointSeries { bool FastPoint { get; set; } }
    public interface IColorGridSeries { void AddArrayXYZ(double[] x, double[] y, double[] z); }

    public interface ISeries
    {
        uint Color { get; set; }
        bool Active { get; set; }
        int Count { get; }
        IValueList XValues { get; }
        IValueList YValues { get; }
        IPointSeries asPoint { get; }
        ILineSeries asLine { get; }
        IColorGridSeries asColorGrid { get; }
        void Clear();
        int AddXY(double x, double y, string label, uint color);
        void Delete(int index);
        double get_PointValue(int index);
    }

    public interface IAxisTitle { string Caption { get; set; } }

    public interface IAxis
    {
        bool AutomaticMinimum { get; set; }
        bool AutomaticMaximum { get; set; }
        double Minimum { get; set; }
        double Maximum { get; set; }
        double Increment { get; set; }
        IAxisTitle Title { get; }
    }

    public interface IAxes
    {
        IAxis Left { get; }
        IAxis Bottom { get; }
    }

    public interface ICursorTool { double XVal { get; set; } }

    public interface IAnnotationTool
    {
        int Left { get; set; }
        string Text { get; set; }
    }

    public interface ITool
    {
        ICursorTool asTeeCursor { get; }
        IAnnotationTool asAnnotation { get; }
    }

    public interface IToolList { ITool get_Items(int index); }
}

namespace AxTeeChart
{
    using TeeChart;

    public delegate void ITChartEvents_OnCursorToolChangeEventHandler(object sender, ITChartEvents_OnCursorToolChangeEvent e);
    public delegate void ITChartEvents_OnDragPointToolDragPointEventHandler(object sender, ITChartEvents_OnDragPointToolDragPointEvent e);

    /// <summary>
    /// Carries no fields, unlike TeeChart's cursor-change event, which reports the tool and the
    /// cursor's position and values.
    /// </summary>
    public class ITChartEvents_OnCursorToolChangeEvent
    {
    }

    public class ITChartEvents_OnDragPointToolDragPointEvent
    {
        public int index;
    }

    internal enum Series_Style { line, line_markers, points, grid }

    internal class Chart_Pen : IPen, IBrush
    {
        private readonly AxTChart chart;
        private uint color;

        internal Chart_Pen(AxTChart chart, uint color)
        {
            this.chart = chart;
            this.color = color;
        }

        public uint Color
        {
            get { return color; }
            set { color = value; chart.Changed(); }
        }
    }

    internal class Chart_Pointer : IPointer
    {
        internal Chart_Pen pen, brush;

        public IPen Pen { get { return pen; } }
        public IBrush Brush { get { return brush; } }
    }

    internal class Value_List : IValueList
    {
        private readonly AxTChart chart;
        private readonly List<double> values;

        internal Value_List(AxTChart chart, List<double> values)
        {
            this.chart = chart;
            this.values = values;
        }

        public double get_Value(int index)
        {
            return values[index];
        }

        public void set_Value(int index, double value)
        {
            values[index] = value;
            chart.Changed();
        }
    }

    internal class Chart_Series : ISeries, IPointSeries, ILineSeries, IColorGridSeries
    {
        private readonly AxTChart chart;
        private uint color;
        private bool active = true;
        internal Series_Style style = Series_Style.line;
        internal readonly List<double> xs = new List<double>(), ys = new List<double>(), zs = new List<double>();
        internal readonly Chart_Pen line_pen;
        internal readonly Chart_Pointer pointer = new Chart_Pointer();

        internal Chart_Series(AxTChart chart, uint color)
        {
            this.chart = chart;
            this.color = color;
            line_pen = new Chart_Pen(chart, color);
            pointer.pen = new Chart_Pen(chart, color);
            pointer.brush = new Chart_Pen(chart, color);
        }

        public uint Color
        {
            get { return color; }
            set
            {
                color = value;
                line_pen.Color = value;
                pointer.pen.Color = value;
                pointer.brush.Color = value;
            }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; chart.Changed(); }
        }

        public int Count { get { return xs.Count; } }
        public IValueList XValues { get { return new Value_List(chart, xs); } }
        public IValueList YValues { get { return new Value_List(chart, ys); } }
        /// <summary>
        /// Reading any of these three accessors switches how the series is drawn, to points, to
        /// lines with markers or to a colour grid. In TeeChart the type is fixed when the series is
        /// added, and these accessors only give another view of it.
        /// </summary>
        public IPointSeries asPoint { get { style = Series_Style.points; return this; } }
        public ILineSeries asLine { get { style = Series_Style.line_markers; return this; } }
        public IColorGridSeries asColorGrid { get { style = Series_Style.grid; return this; } }
        public bool FastPoint { get; set; }
        public IPen LinePen { get { return line_pen; } }
        public IPointer Pointer { get { return pointer; } }

        public void Clear()
        {
            xs.Clear();
            ys.Clear();
            zs.Clear();
            chart.Changed();
        }

        /// <summary>
        /// The label and colour arguments are ignored, unlike TeeChart, which keeps both for each
        /// point. Every added point gets a z of 0.
        /// </summary>
        public int AddXY(double x, double y, string label, uint color)
        {
            xs.Add(x);
            ys.Add(y);
            zs.Add(0);
            chart.Changed();
            return xs.Count - 1;
        }

        public void Delete(int index)
        {
            xs.RemoveAt(index);
            ys.RemoveAt(index);
            zs.RemoveAt(index);
            chart.Changed();
        }

        public double get_PointValue(int index)
        {
            return ys[index];
        }

        // x = column, y = the value, z = row.
        public void AddArrayXYZ(double[] x, double[] y, double[] z)
        {
            xs.AddRange(x);
            ys.AddRange(y);
            zs.AddRange(z);
            chart.Changed();
        }
    }

    internal class Chart_Axis : IAxis, IAxisTitle
    {
        private readonly AxTChart chart;
        private bool automatic_minimum, automatic_maximum;
        private double minimum, maximum, increment;
        private string caption = "";

        internal Chart_Axis(AxTChart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// Both flags start false here, unlike TeeChart, whose axes start automatic. Minimum and
        /// Maximum both start at 0, so Axis_Range still falls back to the data range until a real
        /// range is set.
        /// </summary>
        public bool AutomaticMinimum { get { return automatic_minimum; } set { automatic_minimum = value; chart.Changed(); } }
        public bool AutomaticMaximum { get { return automatic_maximum; } set { automatic_maximum = value; chart.Changed(); } }
        public double Minimum { get { return minimum; } set { minimum = value; chart.Changed(); } }
        public double Maximum { get { return maximum; } set { maximum = value; chart.Changed(); } }
        public double Increment { get { return increment; } set { increment = value; chart.Changed(); } }
        public IAxisTitle Title { get { return this; } }
        public string Caption { get { return caption; } set { caption = value ?? ""; chart.Changed(); } }
    }

    internal class Chart_Axes : IAxes
    {
        internal Chart_Axis left, bottom;

        public IAxis Left { get { return left; } }
        public IAxis Bottom { get { return bottom; } }
    }

    internal class Chart_Tool : ITool, ICursorTool, IAnnotationTool
    {
        private readonly AxTChart chart;
        private double x_val;
        private int left;
        private string text = "";
        internal bool cursor_set;

        internal Chart_Tool(AxTChart chart)
        {
            this.chart = chart;
        }

        public ICursorTool asTeeCursor { get { return this; } }
        public IAnnotationTool asAnnotation { get { return this; } }
        public double XVal { get { return x_val; } set { x_val = value; cursor_set = true; chart.Changed(); } }
        public int Left { get { return left; } set { left = value; chart.Changed(); } }
        public string Text { get { return text; } set { text = value ?? ""; chart.Changed(); } }
    }

    internal class Chart_Tools : IToolList
    {
        private readonly AxTChart chart;
        internal readonly SortedDictionary<int, Chart_Tool> tools = new SortedDictionary<int, Chart_Tool>();

        internal Chart_Tools(AxTChart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// Creates a tool for any index not yet seen, where TeeChart only gives tools that were
        /// added and fails on other indexes.
        /// </summary>
        public ITool get_Items(int index)
        {
            Chart_Tool tool;
            if (!tools.TryGetValue(index, out tool))
            {
                tool = new Chart_Tool(chart);
                tools[index] = tool;
            }
            return tool;
        }
    }

    public class AxTChart : Control
    {
        private static readonly Color[] palette =
        {
            Color.Red, Color.Lime, Color.Yellow, Color.DodgerBlue, Color.Magenta, Color.Cyan,
            Color.Orange, Color.White, Color.LightPink, Color.SpringGreen, Color.Gold, Color.LightSkyBlue
        };

        private readonly SortedDictionary<int, Chart_Series> series = new SortedDictionary<int, Chart_Series>();
        private readonly Chart_Axes axes = new Chart_Axes();
        private readonly Chart_Tools tools;
        private int drag_index = -1;

        public event ITChartEvents_OnCursorToolChangeEventHandler OnCursorToolChange;
        public event ITChartEvents_OnDragPointToolDragPointEventHandler OnDragPointToolDragPoint;

        public AxTChart()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.FromArgb(48, 48, 48);
            ForeColor = Color.Gainsboro;
            axes.left = new Chart_Axis(this);
            axes.bottom = new Chart_Axis(this);
            tools = new Chart_Tools(this);
            DragPointSeries = -1;
        }

        // The series whose points the mouse may drag (-1: none).
        public int DragPointSeries { get; set; }

        public IAxes Axis { get { return axes; } }
        public IToolList Tools { get { return tools; } }

        /// <summary>
        /// Creates a series for any index not yet seen, coloured from the palette by index, where
        /// TeeChart only gives series that were added and fails on other indexes.
        /// </summary>
        public ISeries Series(int index)
        {
            Chart_Series s;
            if (!series.TryGetValue(index, out s))
            {
                Color c = palette[index % palette.Length];
                s = new Chart_Series(this, To_UInt(c));
                series[index] = s;
                Changed();
            }
            return s;
        }

        internal void Changed()
        {
            Invalidate();
        }

        private static uint To_UInt(Color c)
        {
            return (uint)((c.B << 16) | (c.G << 8) | c.R);
        }

        private static Color To_Color(uint c)
        {
            return Color.FromArgb((int)(c & 0xFF), (int)((c >> 8) & 0xFF), (int)((c >> 16) & 0xFF));
        }

        private Rectangle Plot_Area()
        {
            int left = 56 + (axes.left.Caption.Length > 0 ? 18 : 0);
            int bottom = 24 + (axes.bottom.Caption.Length > 0 ? 18 : 0);
            return new Rectangle(left, 10, Math.Max(1, Width - left - 14), Math.Max(1, Height - 10 - bottom));
        }

        private Rectangle Plot_Layout(out double x0, out double x1, out double y0, out double y1)
        {
            Axis_Range(axes.bottom, true, out x0, out x1);
            Axis_Range(axes.left, false, out y0, out y1);
            return Plot_Area();
        }

        // The axis range: the data range of the active series where the axis is automatic (or
        // where its Maximum is not above its Minimum), else Minimum..Maximum.
        private void Axis_Range(Chart_Axis axis, bool bottom, out double min, out double max)
        {
            double d_min = double.MaxValue, d_max = double.MinValue;
            foreach (Chart_Series s in series.Values)
            {
                if (!s.Active)
                    continue;
                bool grid = s.style == Series_Style.grid;
                List<double> list = bottom ? s.xs : (grid ? s.zs : s.ys);
                foreach (double v in list)
                {
                    d_min = Math.Min(d_min, v);
                    d_max = Math.Max(d_max, grid ? v + 1 : v);
                }
            }
            if (d_min > d_max)
            {
                d_min = 0;
                d_max = 1;
            }
            min = axis.AutomaticMinimum ? d_min : axis.Minimum;
            max = axis.AutomaticMaximum ? d_max : axis.Maximum;
            if (max <= min)
            {
                min = d_min;
                max = d_max;
            }
            if (max <= min)
                max = min + 1;
        }

        private static float Clamp_Pixel(double p)
        {
            return (float)Math.Max(-10000, Math.Min(10000, p));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            double x0, x1, y0, y1;
            Rectangle plot = Plot_Layout(out x0, out x1, out y0, out y1);
            g.FillRectangle(Brushes.Black, plot);
            Draw_Axis(g, plot, axes.bottom, true, x0, x1);
            Draw_Axis(g, plot, axes.left, false, y0, y1);

            g.SetClip(plot);
            foreach (Chart_Series s in series.Values)
            {
                if (!s.Active || s.xs.Count == 0)
                    continue;
                if (s.style == Series_Style.grid)
                {
                    Draw_Grid(g, plot, s);
                    continue;
                }
                PointF[] pts = new PointF[s.xs.Count];
                for (int i = 0; i < pts.Length; i++)
                {
                    pts[i] = new PointF(Clamp_Pixel(plot.Left + (s.xs[i] - x0) / (x1 - x0) * plot.Width),
                        Clamp_Pixel(plot.Bottom - (s.ys[i] - y0) / (y1 - y0) * plot.Height));
                }
                if (s.style == Series_Style.points)
                {
                    using (Brush b = new SolidBrush(To_Color(s.Color)))
                    {
                        foreach (PointF p in pts)
                            g.FillRectangle(b, p.X - 1.5f, p.Y - 1.5f, 3, 3);
                    }
                    continue;
                }
                if (pts.Length > 1)
                {
                    using (Pen pen = new Pen(To_Color(s.line_pen.Color)))
                        g.DrawLines(pen, pts);
                }
                if (s.style == Series_Style.line_markers)
                {
                    using (Brush b = new SolidBrush(To_Color(s.pointer.brush.Color)))
                    using (Pen pen = new Pen(To_Color(s.pointer.pen.Color)))
                    {
                        foreach (PointF p in pts)
                        {
                            g.FillRectangle(b, p.X - 2.5f, p.Y - 2.5f, 5, 5);
                            g.DrawRectangle(pen, p.X - 2.5f, p.Y - 2.5f, 5, 5);
                        }
                    }
                }
            }

            foreach (KeyValuePair<int, Chart_Tool> t in tools.tools)
            {
                if (t.Key == 0 && t.Value.cursor_set)
                {
                    float cx = Clamp_Pixel(plot.Left + (t.Value.XVal - x0) / (x1 - x0) * plot.Width);
                    using (Pen pen = new Pen(Color.White) { DashStyle = DashStyle.Dash })
                        g.DrawLine(pen, cx, plot.Top, cx, plot.Bottom);
                }
                if (t.Value.Text.Length > 0)
                {
                    SizeF size = g.MeasureString(t.Value.Text, Font);
                    RectangleF box = new RectangleF(plot.Left + t.Value.Left, plot.Top + 4, size.Width + 4, size.Height + 2);
                    g.FillRectangle(Brushes.LightYellow, box);
                    g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                    g.DrawString(t.Value.Text, Font, Brushes.Black, box.X + 2, box.Y + 1);
                }
            }
            g.ResetClip();
            using (Pen pen = new Pen(ForeColor))
            {
                g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }
        }

        // The smallest of 1, 2, 5 x 10^n that is at least raw.
        private static double Round_Step(double raw)
        {
            double pow = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / pow;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * pow;
        }

        private bool Labels_Fit(Graphics g, Rectangle plot, bool bottom, double min, double max, double step)
        {
            double first = Math.Ceiling(min / step - 1e-9) * step;
            double apart = step / (max - min) * (bottom ? plot.Width : plot.Height);
            float previous = -1;
            for (double v = first; v <= max + step * 1e-6; v += step)
            {
                SizeF size = g.MeasureString(v.ToString("0.##"), Font);
                float extent = bottom ? size.Width : size.Height;
                if (previous >= 0 && apart < (previous + extent) / 2)
                    return false;
                previous = extent;
            }
            return true;
        }

        private void Draw_Axis(Graphics g, Rectangle plot, Chart_Axis axis, bool bottom, double min, double max)
        {
            // Increment is the smallest step between labels: it grows through round values until
            // neighbouring labels stand clear of each other.
            double step = axis.Increment;
            if (step <= 0)
                step = Round_Step((max - min) / 8);
            while (step < max - min && !Labels_Fit(g, plot, bottom, min, max, step))
                step = Round_Step(step * 1.001);
            double first = Math.Ceiling(min / step - 1e-9) * step;
            using (Pen tick = new Pen(ForeColor))
            using (Pen grid = new Pen(Color.FromArgb(60, 60, 60)))
            using (Brush text = new SolidBrush(ForeColor))
            {
                for (int i = 0; ; i++)
                {
                    double v = first + i * step;
                    if (v > max + step * 1e-6)
                        break;
                    if (Math.Abs(v) < step * 1e-6)
                        v = 0;
                    string label = v.ToString("0.##");
                    SizeF size = g.MeasureString(label, Font);
                    if (bottom)
                    {
                        float px = (float)(plot.Left + (v - min) / (max - min) * plot.Width);
                        g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                        g.DrawLine(tick, px, plot.Bottom, px, plot.Bottom + 4);
                        g.DrawString(label, Font, text, px - size.Width / 2, plot.Bottom + 5);
                    }
                    else
                    {
                        float py = (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
                        g.DrawLine(grid, plot.Left, py, plot.Right, py);
                        g.DrawLine(tick, plot.Left - 4, py, plot.Left, py);
                        g.DrawString(label, Font, text, plot.Left - 5 - size.Width, py - size.Height / 2);
                    }
                }
                if (axis.Caption.Length == 0)
                    return;
                SizeF title = g.MeasureString(axis.Caption, Font);
                if (bottom)
                {
                    g.DrawString(axis.Caption, Font, text, plot.Left + (plot.Width - title.Width) / 2, plot.Bottom + 22);
                }
                else
                {
                    g.TranslateTransform(2, plot.Top + (plot.Height + title.Width) / 2);
                    g.RotateTransform(-90);
                    g.DrawString(axis.Caption, Font, text, 0, 0);
                    g.ResetTransform();
                }
            }
        }

        // Each cell (x = column, z = row) filled with a colour from blue to red over the grid's
        // values; the cells fill the plot area, row 0 at the bottom. Later points of a cell win.
        private void Draw_Grid(Graphics g, Rectangle plot, Chart_Series s)
        {
            int c0 = int.MaxValue, c1 = int.MinValue, r0 = int.MaxValue, r1 = int.MinValue;
            for (int i = 0; i < s.xs.Count; i++)
            {
                c0 = Math.Min(c0, (int)Math.Round(s.xs[i]));
                c1 = Math.Max(c1, (int)Math.Round(s.xs[i]));
                r0 = Math.Min(r0, (int)Math.Round(s.zs[i]));
                r1 = Math.Max(r1, (int)Math.Round(s.zs[i]));
            }
            int cols = c1 - c0 + 1, rows = r1 - r0 + 1;
            double?[,] cells = new double?[cols, rows];
            for (int i = 0; i < s.xs.Count; i++)
                cells[(int)Math.Round(s.xs[i]) - c0, (int)Math.Round(s.zs[i]) - r0] = s.ys[i];
            double min = double.MaxValue, max = double.MinValue;
            foreach (double? v in cells)
            {
                if (v.HasValue)
                {
                    min = Math.Min(min, v.Value);
                    max = Math.Max(max, v.Value);
                }
            }
            float w = (float)plot.Width / cols, h = (float)plot.Height / rows;
            for (int c = 0; c < cols; c++)
            {
                for (int r = 0; r < rows; r++)
                {
                    if (!cells[c, r].HasValue)
                        continue;
                    double t = max > min ? (cells[c, r].Value - min) / (max - min) : 0;
                    using (Brush b = new SolidBrush(Heat_Color(t)))
                        g.FillRectangle(b, plot.Left + c * w, plot.Bottom - (r + 1) * h, w + 0.5f, h + 0.5f);
                }
            }
        }

        // 0 = blue, 1/3 = green, 2/3 = yellow, 1 = red.
        private static Color Heat_Color(double t)
        {
            int k = (int)(Math.Max(0, Math.Min(1, t)) * 765);
            if (k < 255)
                return Color.FromArgb(0, k, 255 - k);
            if (k < 510)
                return Color.FromArgb(k - 255, 255, 0);
            return Color.FromArgb(255, 765 - k, 0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            drag_index = -1;
            Chart_Series s;
            if (DragPointSeries < 0 || !series.TryGetValue(DragPointSeries, out s) || !s.Active || s.style == Series_Style.grid)
                return;
            double x0, x1, y0, y1;
            Rectangle plot = Plot_Layout(out x0, out x1, out y0, out y1);
            double best = 36;
            for (int i = 0; i < s.xs.Count; i++)
            {
                double dx = plot.Left + (s.xs[i] - x0) / (x1 - x0) * plot.Width - e.X;
                double dy = plot.Bottom - (s.ys[i] - y0) / (y1 - y0) * plot.Height - e.Y;
                if (dx * dx + dy * dy <= best)
                {
                    best = dx * dx + dy * dy;
                    drag_index = i;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            double x0, x1, y0, y1;
            Rectangle plot = Plot_Layout(out x0, out x1, out y0, out y1);
            Chart_Series s;
            if (drag_index >= 0 && series.TryGetValue(DragPointSeries, out s) && drag_index < s.ys.Count)
            {
                double y = y0 + (plot.Bottom - e.Y) * (y1 - y0) / plot.Height;
                s.ys[drag_index] = Math.Max(y0, Math.Min(y1, y));
                Changed();
                if (OnDragPointToolDragPoint != null)
                    OnDragPointToolDragPoint(this, new ITChartEvents_OnDragPointToolDragPointEvent { index = drag_index });
            }
            if (plot.Contains(e.Location))
            {
                tools.get_Items(0).asTeeCursor.XVal = x0 + (e.X - plot.Left) * (x1 - x0) / plot.Width;
                if (OnCursorToolChange != null)
                    OnCursorToolChange(this, new ITChartEvents_OnCursorToolChangeEvent());
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            drag_index = -1;
        }
    }
}
