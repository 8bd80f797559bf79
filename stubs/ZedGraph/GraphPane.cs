// Stand-in for the ZedGraph charting library, written for Athena (not ZedGraph's code):
// the pane that holds the axes and curves, picks the scales and draws the chart.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZedGraph
{
    /// <summary>
    /// Stack is the only bar type told apart here: Overlay and every other BarType lay the bars
    /// side by side as Cluster does in this stub, whereas ZedGraph draws overlaid bars on top of
    /// one another.
    /// </summary>
    public class BarSettings
    {
        // The gap beside a cluster of bars, as a fraction of one bar's width.
        public float MinClusterGap { get; set; } = 0.5f;

        // The width of a cluster of bars in X scale values (days on a date axis).
        public double ClusterScaleWidth { get; set; } = 1.0;

        public BarType Type { get; set; } = BarType.Cluster;
    }

    internal class HotSpot
    {
        public RectangleF Rect;
        public CurveItem Curve;
        public DataPoint Point;
        public double X0, X1, Lo, Hi;
    }

    public class GraphPane
    {
        private const float TicLength = 5;
        private readonly Axis f_xAxis = new Axis(true);
        private readonly Axis f_yAxis = new Axis(true);
        private readonly Axis f_y2Axis = new Axis(false);
        private readonly CurveList f_curveList = new CurveList();

        private class TickLabel
        {
            public double Value;
            public string Text;
            public SizeF Box;
        }

        public Label Title { get; } = new Label();
        public Axis XAxis => f_xAxis;
        public Axis YAxis => f_yAxis;
        public Axis Y2Axis => f_y2Axis;
        public BarSettings BarSettings { get; } = new BarSettings();

        // Drawn from last to first: earlier curves lie on top.
        public CurveList CurveList => f_curveList;

        public BarItem AddBar(string label, DataSourcePointList points, Color color)
        {
            BarItem bar = new BarItem(label, points, color);
            f_curveList.Add(bar);
            return bar;
        }

        public LineItem AddCurve(string label, DataSourcePointList points, Color color, SymbolType symbolType)
        {
            LineItem line = new LineItem(label, points, color, symbolType);
            f_curveList.Add(line);
            return line;
        }

        internal void AxisChange()
        {
            PickScale(f_xAxis);
            PickScale(f_yAxis);
            PickScale(f_y2Axis);
        }

        // Works out whatever is still automatic on the axis from the curves drawn against it.
        internal void PickScale(Axis axis)
        {
            Scale s = axis.Scale;
            bool isX = axis == f_xAxis;
            double lo, hi;
            bool hasData = DataRange(axis, out lo, out hi);
            if (!hasData)
                lo = hi = 0;
            double unit = axis.StepSize(1, s.MajorUnit);
            double min = s.MinAuto ? (isX || lo < 0 ? lo : 0) : s.Min;
            double max = s.MaxAuto ? hi : s.Max;
            if (s.MaxAuto && max <= min)
                max = min + (hasData ? 1 : 10) * unit;
            if (s.MinAuto && min >= max)
                min = max - 10 * unit;
            if (!(max > min))
                max = min + unit;
            double step = s.MajorStep;
            if (s.MajorStepAuto || !(step > 0) || double.IsInfinity(step))
                step = NiceStep((max - min) / unit / 5);
            double size = step * unit;
            if (s.MinAuto && (isX || min < 0))
                min = Math.Floor(min / size + 1e-9) * size;
            if (s.MaxAuto && hasData && hi >= min)
                max = min + (Math.Floor((hi - min) / size + 1e-9) + 1) * size;
            else if (s.MaxAuto)
                max = min + Math.Max(1, Math.Ceiling((max - min) / size - 1e-9)) * size;
            s.SetComputed(min, max, step, step / 5);
        }

        private static double NiceStep(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw))
                return 1;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / power;
            return (f < 1.5 ? 1 : f < 3.5 ? 2 : f < 7.5 ? 5 : 10) * power;
        }

        // Every bar in list order: side by side in a cluster of ClusterScaleWidth, or stacked per X.
        private List<HotSpot> Bars()
        {
            List<HotSpot> bars = new List<HotSpot>();
            bool stack = BarSettings.Type == BarType.Stack;
            int slots = 0, slot = 0;
            foreach (CurveItem c in f_curveList)
                if (c is BarItem && (slots == 0 || !stack))
                    slots++;
            double width = Math.Abs(BarSettings.ClusterScaleWidth) / (Math.Max(slots, 1) + Math.Max(0, BarSettings.MinClusterGap));
            Dictionary<Tuple<bool, bool, double>, double> sums = new Dictionary<Tuple<bool, bool, double>, double>();
            foreach (CurveItem c in f_curveList)
            {
                if (!(c is BarItem))
                    continue;
                foreach (DataPoint p in c.ReadPoints())
                {
                    double x0 = p.X - slots * width / 2 + (stack ? 0 : slot * width), below = 0;
                    Tuple<bool, bool, double> key = Tuple.Create(c.IsY2Axis, p.Y >= 0, p.X);
                    if (stack)
                    {
                        sums.TryGetValue(key, out below);
                        sums[key] = below + p.Y;
                    }
                    bars.Add(new HotSpot { Curve = c, Point = p, X0 = x0, X1 = x0 + width, Lo = below, Hi = below + p.Y });
                }
                slot++;
            }
            return bars;
        }

        private bool DataRange(Axis axis, out double lo, out double hi)
        {
            lo = double.MaxValue;
            hi = double.MinValue;
            bool isX = axis == f_xAxis, isY2 = axis == f_y2Axis;
            List<HotSpot> spots = Bars();
            foreach (CurveItem c in f_curveList)
                if (c is LineItem)
                    foreach (DataPoint p in c.ReadPoints())
                        spots.Add(new HotSpot { Curve = c, X0 = p.X, X1 = p.X, Lo = p.Y, Hi = p.Y });
            foreach (HotSpot s in spots)
            {
                if (!isX && s.Curve.IsY2Axis != isY2)
                    continue;
                lo = Math.Min(lo, isX ? s.X0 : Math.Min(s.Lo, s.Hi));
                hi = Math.Max(hi, isX ? s.X1 : Math.Max(s.Lo, s.Hi));
            }
            return hi >= lo;
        }

        private static void Range(Axis axis, out double min, out double max)
        {
            min = axis.Scale.Min;
            max = axis.Scale.Max;
            if (double.IsNaN(min) || double.IsInfinity(min))
                min = 0;
            if (!(max > min) || double.IsInfinity(max))
                max = min + 1;
        }

        private static float Map(Axis axis, double v, float p0, float p1)
        {
            double min, max;
            Range(axis, out min, out max);
            return (float)Math.Max(-1e5, Math.Min(1e5, p0 + (v - min) / (max - min) * (p1 - p0)));
        }

        private float XPix(RectangleF c, double x) => Map(f_xAxis, x, c.Left, c.Right);

        private static float YPix(RectangleF c, Axis axis, double y) => Map(axis, y, c.Bottom, c.Top);

        internal string PointText(HotSpot spot)
        {
            double x = spot.Point.X;
            string time = f_xAxis.Type == AxisType.Date && x > -657435.0 && x < 2958466.0
                ? DateTime.FromOADate(x).ToString("dd-MMM HH:mm") : x.ToString("G10");
            return spot.Curve.Label + "\n" + time + "\n" + spot.Point.Y.ToString("G10");
        }

        // Paints the pane into bounds; hits, when given, collects what can be pointed at.
        internal void Draw(Graphics g, Rectangle bounds, Font font, List<HotSpot> hits)
        {
            g.FillRectangle(Brushes.White, bounds);
            if (bounds.Width < 60 || bounds.Height < 60)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Font titleFont = new Font(font.FontFamily, font.Size * 1.4f, FontStyle.Bold))
            using (Font axisFont = new Font(font.FontFamily, font.Size * 1.1f, FontStyle.Bold))
            {
                float top = bounds.Top + 6;
                if (!string.IsNullOrEmpty(Title.Text))
                {
                    // a title wider than the pane is drawn smaller
                    float scale = Math.Min(1, (bounds.Width - 8) / g.MeasureString(Title.Text, titleFont).Width);
                    using (Font fitFont = new Font(titleFont.FontFamily, titleFont.Size * scale, FontStyle.Bold))
                    {
                        float h = g.MeasureString(Title.Text, fitFont).Height;
                        DrawTurned(g, Title.Text, fitFont, Title.FontSpec.FontColor, bounds.Left + bounds.Width / 2f, top + h / 2, 0);
                        top += h + 2;
                    }
                }
                top = DrawLegend(g, font, bounds, top) + 8;

                float height = Math.Max(20, bounds.Bottom - 80 - top);
                List<TickLabel> yLabels = Labels(g, f_yAxis, font, height);
                List<TickLabel> y2Labels = Labels(g, f_y2Axis, font, height);
                float left = bounds.Left + 8 + Depth(g, f_yAxis, yLabels, axisFont);
                float right = bounds.Right - 8 - (f_y2Axis.IsVisible ? Depth(g, f_y2Axis, y2Labels, axisFont) : 12);
                List<TickLabel> xLabels = Labels(g, f_xAxis, font, right - left);
                float bottom = bounds.Bottom - 8 - Depth(g, f_xAxis, xLabels, axisFont);
                if (right - left < 10 || bottom - top < 10)
                    return;
                RectangleF chart = RectangleF.FromLTRB(left, top, right, bottom);

                GraphicsState state = g.Save();
                g.SetClip(chart, CombineMode.Intersect);
                DrawCurves(g, chart, hits);
                g.Restore(state);

                g.DrawRectangle(Pens.Black, chart.X, chart.Y, chart.Width, chart.Height);
                DrawAxis(g, f_yAxis, Labels(g, f_yAxis, font, chart.Height), chart, font, axisFont, 1);
                DrawAxis(g, f_y2Axis, Labels(g, f_y2Axis, font, chart.Height), chart, font, axisFont, 2);
                DrawAxis(g, f_xAxis, xLabels, chart, font, axisFont, 0);
            }
        }

        // The major tic labels, thinned out so that they don't overlap along length pixels.
        private List<TickLabel> Labels(Graphics g, Axis axis, Font font, float length)
        {
            bool horizontal = axis == f_xAxis;
            List<TickLabel> labels = new List<TickLabel>();
            if (!axis.IsVisible)
                return labels;
            double min, max;
            Range(axis, out min, out max);
            double step = axis.StepSize(axis.Scale.MajorStep, axis.Scale.MajorUnit);
            bool hours = axis.InHours(axis.Scale.MajorUnit);
            List<double> values = Axis.Ticks(min, max, ref step, 300, hours);
            for (int pass = 0; pass < 2; pass++)
            {
                labels.Clear();
                float need = 0;
                for (int i = 0; i < values.Count; i++)
                {
                    TickLabel l = new TickLabel { Value = values[i], Text = axis.FormatLabel(this, values[i], i) };
                    l.Box = Turned(g.MeasureString(l.Text, font), axis.Scale.FontSpec.Angle);
                    need = Math.Max(need, horizontal ? l.Box.Width : l.Box.Height);
                    labels.Add(l);
                }
                if (pass == 1 || values.Count < 2)
                    break;
                double thin = Axis.Widening((need + 4) / Math.Max(length * step / (max - min), 1e-6), hours);
                if (thin <= 1)
                    break;
                step *= thin;
                values = Axis.Ticks(min, max, ref step, 300, hours);
            }
            return labels;
        }

        private static SizeF Turned(SizeF size, float angle)
        {
            double a = angle * Math.PI / 180, cos = Math.Abs(Math.Cos(a)), sin = Math.Abs(Math.Sin(a));
            return new SizeF((float)(size.Width * cos + size.Height * sin), (float)(size.Width * sin + size.Height * cos));
        }

        private static void DrawTurned(Graphics g, string text, Font font, Color color, float cx, float cy, float angle)
        {
            SizeF size = g.MeasureString(text, font);
            GraphicsState state = g.Save();
            g.TranslateTransform(cx, cy);
            g.RotateTransform(-angle);
            using (Brush brush = new SolidBrush(color))
                g.DrawString(text, font, brush, -size.Width / 2, -size.Height / 2);
            g.Restore(state);
        }

        private static float TitleHeight(Graphics g, Axis axis, Font font)
        {
            return string.IsNullOrEmpty(axis.Title.Text) ? 0 : g.MeasureString(axis.Title.Text, font).Height + 2;
        }

        private float Band(Axis axis, List<TickLabel> labels)
        {
            float band = 0;
            foreach (TickLabel l in labels)
                band = Math.Max(band, axis == f_xAxis ? l.Box.Height : l.Box.Width);
            return band;
        }

        // The room an axis takes outside the chart: tics, labels and title.
        private float Depth(Graphics g, Axis axis, List<TickLabel> labels, Font titleFont)
        {
            return axis.IsVisible ? TicLength + 3 + Band(axis, labels) + 4 + TitleHeight(g, axis, titleFont) : 0;
        }

        // side: 0 = X axis below, 1 = Y axis left, 2 = Y2 axis right.
        private void DrawAxis(Graphics g, Axis axis, List<TickLabel> labels, RectangleF c, Font font, Font titleFont, int side)
        {
            if (!axis.IsVisible)
                return;
            bool horizontal = side == 0;
            float edge = horizontal ? c.Bottom : side == 1 ? c.Left : c.Right;
            float far = horizontal ? c.Top : side == 1 ? c.Right : c.Left;
            float dir = side == 1 ? -1 : 1;
            float band = Band(axis, labels);
            Func<double, float> pix = v => horizontal ? XPix(c, v) : YPix(c, axis, v);
            using (Pen pen = new Pen(axis.Color))
            {
                Action<float, float, float> tic = (at, p, len) =>
                {
                    if (horizontal)
                        g.DrawLine(pen, p, at, p, at + len);
                    else
                        g.DrawLine(pen, at, p, at + len, p);
                };
                if (horizontal)
                    g.DrawLine(pen, c.Left, edge, c.Right, edge);
                else
                    g.DrawLine(pen, edge, c.Top, edge, c.Bottom);
                double min, max;
                Range(axis, out min, out max);
                double minor = axis.StepSize(axis.Scale.MinorStep, axis.Scale.MinorUnit);
                if ((horizontal ? c.Width : c.Height) * minor / (max - min) >= 3)
                    foreach (double v in Axis.Ticks(min, max, ref minor, 1000, false))
                    {
                        tic(edge, pix(v), dir * TicLength / 2);
                        if (axis.MinorTic.IsOpposite)
                            tic(far, pix(v), -dir * TicLength / 2);
                    }
                foreach (TickLabel l in labels)
                {
                    float p = pix(l.Value);
                    tic(edge, p, dir * TicLength);
                    if (axis.MajorTic.IsOpposite)
                        tic(far, p, -dir * TicLength);
                    bool inside = !horizontal || axis.Scale.Align == AlignP.Inside;
                    float depth = horizontal ? l.Box.Height : l.Box.Width;
                    float off = edge + dir * (TicLength + 3 + (inside ? depth : band) / 2);
                    DrawTurned(g, l.Text, font, axis.Scale.FontSpec.FontColor,
                        horizontal ? p : off, horizontal ? off : p, axis.Scale.FontSpec.Angle);
                }
            }
            if (!string.IsNullOrEmpty(axis.Title.Text))
            {
                float off = edge + dir * (TicLength + 3 + band + 4 + TitleHeight(g, axis, titleFont) / 2);
                float mid = horizontal ? (c.Left + c.Right) / 2 : (c.Top + c.Bottom) / 2;
                DrawTurned(g, axis.Title.Text, titleFont, axis.Title.FontSpec.FontColor,
                    horizontal ? mid : off, horizontal ? off : mid, side == 0 ? 0 : side == 1 ? 90 : -90);
            }
        }

        // Rows of the curves' swatches and labels, in at most a third of the height; returns the bottom.
        private float DrawLegend(Graphics g, Font font, Rectangle bounds, float top)
        {
            float h = g.MeasureString("Ag", font).Height + 2, x = bounds.Left + 10;
            foreach (CurveItem c in f_curveList)
            {
                float w = 42 + g.MeasureString(c.Label, font).Width, mid = top + h / 2;
                if (x > bounds.Left + 10 && x + w > bounds.Right - 10)
                {
                    if (top + 2 * h > bounds.Top + bounds.Height / 3f)
                        break;
                    x = bounds.Left + 10;
                    mid = (top += h) + h / 2;
                }
                LineItem line = c as LineItem;
                if (line != null)
                {
                    using (Pen pen = new Pen(c.Color, line.Line.Width))
                        g.DrawLine(pen, x, mid, x + 24, mid);
                    DrawSymbol(g, line, x + 12, mid);
                }
                else
                {
                    using (Brush brush = new SolidBrush(c.Color))
                        g.FillRectangle(brush, x + 3, mid - 5, 18, 10);
                    g.DrawRectangle(Pens.Black, x + 3, mid - 5, 18, 10);
                }
                g.DrawString(c.Label, font, Brushes.Black, x + 28, top + 1);
                x += w;
            }
            return f_curveList.Count > 0 ? top + h : top;
        }

        private static RectangleF DrawSymbol(Graphics g, LineItem line, float x, float y)
        {
            const float r = 4, d = r + 1;
            // Only Square gets a square outline in this stub. Every other SymbolType, Circle and
            // Triangle included, is drawn as a diamond, whereas ZedGraph draws each symbol type in
            // its own shape.
            PointF[] outline = line.Symbol == SymbolType.Square
                ? new[] { new PointF(x - r, y - r), new PointF(x + r, y - r), new PointF(x + r, y + r), new PointF(x - r, y + r) }
                : new[] { new PointF(x, y - d), new PointF(x + d, y), new PointF(x, y + d), new PointF(x - d, y) };
            g.FillPolygon(Brushes.White, outline);
            using (Pen pen = new Pen(line.Color, 1.5f))
                g.DrawPolygon(pen, outline);
            return new RectangleF(x - r, y - r, 2 * r, 2 * r);
        }

        private void DrawCurves(Graphics g, RectangleF c, List<HotSpot> hits)
        {
            List<HotSpot> bars = Bars();
            foreach (HotSpot b in bars)
            {
                Axis axis = b.Curve.IsY2Axis ? f_y2Axis : f_yAxis;
                float left = XPix(c, b.X0), y0 = YPix(c, axis, b.Lo), y1 = YPix(c, axis, b.Hi);
                b.Rect = RectangleF.Intersect(c, RectangleF.FromLTRB(left, Math.Min(y0, y1),
                    Math.Max(left + 1, XPix(c, b.X1)), Math.Max(y0, y1)));
            }
            for (int i = f_curveList.Count - 1; i >= 0; i--)
            {
                CurveItem curve = f_curveList[i];
                List<HotSpot> spots = bars.FindAll(b => b.Curve == curve);
                LineItem line = curve as LineItem;
                using (Brush brush = new SolidBrush(curve.Color))
                using (Pen pen = line != null ? new Pen(curve.Color, line.Line.Width) : new Pen(Color.FromArgb(90, 90, 90)))
                {
                    foreach (HotSpot s in spots)
                    {
                        g.FillRectangle(brush, s.Rect);
                        g.DrawRectangle(pen, s.Rect.X, s.Rect.Y, s.Rect.Width, s.Rect.Height);
                    }
                    if (line != null)
                    {
                        Axis axis = curve.IsY2Axis ? f_y2Axis : f_yAxis;
                        List<DataPoint> points = curve.ReadPoints();
                        PointF[] pix = points.ConvertAll(p => new PointF(XPix(c, p.X), YPix(c, axis, p.Y))).ToArray();
                        pen.LineJoin = LineJoin.Round;
                        if (pix.Length > 1)
                            g.DrawLines(pen, pix);
                        for (int k = 0; k < pix.Length; k++)
                        {
                            RectangleF box = DrawSymbol(g, line, pix[k].X, pix[k].Y);
                            box.Inflate(3, 3);
                            spots.Add(new HotSpot { Rect = RectangleF.Intersect(box, c), Curve = curve, Point = points[k] });
                        }
                    }
                }
                if (hits != null)
                    hits.AddRange(spots);
            }
        }
    }
}
