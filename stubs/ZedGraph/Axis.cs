// Stand-in for the ZedGraph charting library, written for Athena (not ZedGraph's code):
// axes, their scales, titles and fonts.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZedGraph
{
    public enum BarType { Cluster, Stack }

    public enum AxisType { Linear, Date }

    public enum DateUnit { Hour, Day }

    public enum AlignP { Inside, Center }

    public class FontSpec
    {
        public Color FontColor { get; set; } = Color.Black;

        // Degrees, counter-clockwise; 90 reads from bottom to top.
        public float Angle { get; set; }
    }

    public class Label
    {
        public string Text { get; set; }
        public FontSpec FontSpec { get; } = new FontSpec();
    }

    public class Tic
    {
        // Also draw the tics on the far side of the chart.
        public bool IsOpposite { get; set; } = true;
    }

    public class Scale
    {
        private double f_min;
        private double f_max = 10;
        private double f_majorStep = 2;
        private double f_minorStep = 0.4;

        public double Min { get => f_min; set { f_min = value; MinAuto = false; } }
        public double Max { get => f_max; set { f_max = value; MaxAuto = false; } }
        public double MajorStep { get => f_majorStep; set { f_majorStep = value; MajorStepAuto = false; } }
        public double MinorStep { get => f_minorStep; set { f_minorStep = value; MinorStepAuto = false; } }

        public bool MinAuto { get; set; } = true;
        public bool MaxAuto { get; set; } = true;
        public bool MajorStepAuto { get; set; } = true;
        public bool MinorStepAuto { get; set; } = true;

        // The unit of MajorStep and MinorStep on a date axis.
        public DateUnit MajorUnit { get; set; } = DateUnit.Hour;
        public DateUnit MinorUnit { get; set; } = DateUnit.Hour;

        // A DateTime format on a date axis, a number format otherwise.
        public string Format { get; set; }
        public AlignP Align { get; set; } = AlignP.Center;
        public FontSpec FontSpec { get; } = new FontSpec();

        internal void SetComputed(double min, double max, double majorStep, double minorStep)
        {
            if (MinAuto)
                f_min = min;
            if (MaxAuto)
                f_max = max;
            if (MajorStepAuto)
                f_majorStep = majorStep;
            if (MinorStepAuto)
                f_minorStep = minorStep;
        }
    }

    public class Axis
    {
        public delegate string ScaleFormatHandler(GraphPane pane, Axis axis, double val, int index);

        public event ScaleFormatHandler ScaleFormatEvent;

        internal Axis(bool visible)
        {
            IsVisible = visible;
        }

        public Label Title { get; } = new Label();
        public Color Color { get; set; } = Color.Black;
        public AxisType Type { get; set; } = AxisType.Linear;
        public bool IsVisible { get; set; }
        public Tic MajorTic { get; } = new Tic();
        public Tic MinorTic { get; } = new Tic();
        public Scale Scale { get; } = new Scale();

        // Makes Min, Max and both steps automatic again and works them out from the pane's curves.
        public void ResetAutoScale(GraphPane pane, Graphics g)
        {
            // The Graphics argument is ignored in this stub. ZedGraph uses it to measure the
            // labels when it picks the scale.
            Scale.MinAuto = Scale.MaxAuto = Scale.MajorStepAuto = Scale.MinorStepAuto = true;
            if (pane != null)
                pane.PickScale(this);
        }

        // Length of a step in scale values: on a date axis a step counts hours or days.
        internal double StepSize(double step, DateUnit unit) => InHours(unit) ? step / 24.0 : step;

        internal bool InHours(DateUnit unit) => Type == AxisType.Date && unit == DateUnit.Hour;

        internal string FormatLabel(GraphPane pane, double val, int index)
        {
            ScaleFormatHandler handler = ScaleFormatEvent;
            if (handler != null)
                return handler(pane, this, val, index) ?? "";
            string format = Scale.Format;
            try
            {
                if (Type == AxisType.Date && val > -657435.0 && val < 2958466.0)
                    return DateTime.FromOADate(val).ToString(string.IsNullOrEmpty(format) ? "g" : format);
                return Math.Round(val, 10).ToString(string.IsNullOrEmpty(format) ? "G10" : format);
            }
            catch (FormatException)
            {
                return val.ToString("G10");
            }
        }

        // The multiples of step from min to max; a step too fine for cap values is widened.
        internal static List<double> Ticks(double min, double max, ref double step, int cap, bool hours)
        {
            List<double> ticks = new List<double>();
            if (!(step > 0) || double.IsInfinity(step) || !(max >= min) || double.IsInfinity(max - min))
                return ticks;
            double first = 0, count = 0;
            for (int pass = 0; pass < 3; pass++)
            {
                first = Math.Ceiling(min / step - 1e-9);
                count = Math.Floor(max / step + 1e-9) - first + 1;
                if (!(count > cap) || double.IsInfinity(count))
                    break;
                step *= Widening(count / cap, hours);
            }
            for (int k = 0; k < count && k <= cap; k++)
                ticks.Add((first + k) * step);
            return ticks;
        }

        // The smallest round factor (1, 2, 5 x 10^n; 2, 3, 4, 6, 12, 24 for hours) of at least n.
        internal static double Widening(double n, bool hours)
        {
            if (!(n > 1))
                return 1;
            if (hours)
            {
                foreach (double f in new double[] { 2, 3, 4, 6, 12, 24 })
                    if (f >= n)
                        return f;
                return 24 * Widening(n / 24, false);
            }
            double power = Math.Pow(10, Math.Floor(Math.Log10(n)));
            foreach (double f in new double[] { 1, 2, 5 })
                if (f * power >= n)
                    return f * power;
            return 10 * power;
        }
    }
}
