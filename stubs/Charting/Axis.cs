// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The x or y axis of a chart area. Minimum and Maximum are NaN and Interval is 0 until they are
    /// set; unset values are worked out from the data when the chart is drawn.
    /// </summary>
    public class Axis : ChartElement
    {
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval;
        private string title = "";
        private Font titleFont;

        /// <summary>Range and tick step used by the last drawing.</summary>
        internal double low;
        internal double high = 1;
        internal double step = 1;

        public double Minimum
        {
            get { return minimum; }
            set { Set(ref minimum, value); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { Set(ref maximum, value); }
        }

        /// <summary>Distance between the tick labels; 0 (or a value giving too many ticks) means automatic.</summary>
        public double Interval
        {
            get { return interval; }
            set { Set(ref interval, value); }
        }

        public string Title
        {
            get { return title; }
            set { Set(ref title, value ?? ""); }
        }

        /// <summary>Font of the axis title; without one the chart's font is used.</summary>
        public Font TitleFont
        {
            get { return titleFont; }
            set { Set(ref titleFont, value); }
        }

        /// <summary>
        /// Sets low, high and step from Minimum, Maximum and Interval where they are set and
        /// from the data range otherwise (dataMin > dataMax means no data).
        /// </summary>
        internal void Scale(double dataMin, double dataMax, bool startFromZero)
        {
            bool fixedMin = IsFinite(minimum);
            bool fixedMax = IsFinite(maximum);
            if (dataMin > dataMax)
            {
                dataMin = 0;
                dataMax = 1;
            }
            if (startFromZero && dataMin > 0)
            {
                dataMin = 0;
            }
            if (startFromZero && dataMax < 0)
            {
                dataMax = 0;
            }
            low = fixedMin ? minimum : dataMin;
            high = fixedMax ? maximum : dataMax;
            if (!(high > low))
            {
                if (fixedMax && !fixedMin)
                {
                    low = high - 1;
                }
                else
                {
                    high = low + 1;
                }
            }
            double span = high - low;
            step = IsFinite(interval) && interval > 0 && span / interval <= 50 ? interval : NiceStep(span / 5);
            if (!fixedMin)
            {
                low = Math.Floor(low / step) * step;
            }
            if (!fixedMax)
            {
                high = Math.Ceiling(high / step) * step;
            }
            if (!(high > low))
            {
                high = low + step;
            }
        }

        /// <summary>
        /// Position of a value on the axis: 0 at low, 1 at high (kept within -10..11 so that far
        /// away points still give drawable coordinates).
        /// </summary>
        internal float Fraction(double value)
        {
            double fraction = (value - low) / (high - low);
            return (float)Math.Max(-10, Math.Min(11, fraction));
        }

        /// <summary>The multiples of the step that lie on the axis.</summary>
        internal List<double> Ticks()
        {
            List<double> ticks = new List<double>();
            double first = Math.Ceiling(low / step - 1e-9);
            for (int i = 0; i <= 100; i++)
            {
                double value = (first + i) * step;
                if (value > high + step * 1e-9)
                {
                    break;
                }
                ticks.Add(Math.Abs(value) < step * 1e-9 ? 0 : value);
            }
            return ticks;
        }

        internal static string Label(double value)
        {
            return value.ToString("G6");
        }

        private static double NiceStep(double raw)
        {
            if (!IsFinite(raw) || raw <= 0)
            {
                return 1;
            }
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double factor = raw / magnitude;
            double nice = factor <= 1 ? 1 : factor <= 2 ? 2 : factor <= 5 ? 5 : 10;
            return nice * magnitude;
        }
    }
}
