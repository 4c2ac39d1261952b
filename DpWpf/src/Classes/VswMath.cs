using System.Windows;

namespace DpWpf.Classes
{
    public static class VswMath
    {
        public static double Clamp01(double value)
        {
            return VswMath.Clamp(0, 1, value);
        }

        /// <summary>
        /// Clamps the value between the defined minimum and maximum.
        /// </summary>
        public static double Clamp(double min, double max, double value)
        {
            // The maximum is applied last, so when min exceeds max the result is always max.
            value = System.Math.Max(min, value);
            value = System.Math.Min(value, max);
            return value;
        }


        /// <summary>
        /// Clamps the point between the defined minimum and maximum.
        /// </summary>
        public static Point Clamp01(Point value)
        {
            return VswMath.Clamp(new Point(0,0), new Point(1, 1), value);
        }

        /// <summary>
        /// Clamps the point between the defined minimum and maximum.
        /// </summary>
        public static Point Clamp(Point min, Point max, Point value)
        {
            // Each axis is clamped on its own. For example, (1.5, -2) clamped to the 0..1 box
            // gives (1, 0).
            var x = System.Math.Max(min.X, value.X);
            x = System.Math.Min(x, max.X);

            var y = System.Math.Max(min.Y, value.Y);
            y = System.Math.Min(y, max.Y);

            return new Point(x, y);
        }

        public static double Lerp(double min, double max, double lerpCoeff)
        {
            // The coefficient is clamped first, so the result never leaves the range from min to
            // max. Example: Lerp(10, 20, 0.25) gives 12.5, and Lerp(10, 20, 3) gives 20.
            lerpCoeff = Clamp01(lerpCoeff);
            return min * (1 - lerpCoeff) + max * lerpCoeff;
        }
    }
}
