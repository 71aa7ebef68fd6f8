/*
 * Compares doubles with an absolute tolerance, so values that close count as equal and never as
 * strictly bigger or smaller. Each comparison has an overload taking its own tolerance; the others
 * use a default of 0.01 for plain values or 0.001 for angles. The angle variants first move both
 * radian arguments toward [0, 2π) with CorrectAngle, then apply the matching plain comparison to
 * those local copies, leaving the caller's values unchanged.
 */
using System;

namespace FendaTix.AutoCAD.Tools
{
    public static class CompareTools
    {
        static double precision = 0.01;
        /// <summary>
        /// Angle tolerance in radians, also used by CorrectAngle's own boundary tests.
        /// </summary>
        static double angprec = 0.001;

        public static bool IsSameValue(double v1, double v2)
        {
            return IsSameValue(v1, v2, precision);
        }

        /// <summary>
        /// Values count as equal when their difference is at most prec, inclusive. With the default
        /// tolerance, 1.00 and 1.005 are the same (1.01 is not: in binary it lies just past 0.01).
        /// </summary>
        public static bool IsSameValue(double v1, double v2, double prec)
        {
            if (Math.Abs(v1 - v2) <= prec) return true;
            else return false;
        }
        public static bool IsBigger(double v1, double v2)
        {
            // Strict test: v1 must also lie outside the tolerance band, so with 0.01
            // IsBigger(1.005, 1.0) is false while IsBigger(1.02, 1.0) is true; for numbers other
            // than NaN it is the exact opposite of IsSmallerOrSame.
            return (v1 > v2 && !IsSameValue(v1, v2, precision));
        }

        public static bool IsBigger(double v1, double v2, double prec)
        {
            return (v1 > v2 && !IsSameValue(v1, v2, prec));
        }

        public static bool IsBiggerOrSame(double v1, double v2)
        {
            return (v1 > v2 || IsSameValue(v1, v2, precision));
        }

        public static bool IsBiggerOrSame(double v1, double v2, double prec)
        {
            return (v1 > v2 || IsSameValue(v1, v2, prec));
        }

        public static bool IsSmaller(double v1, double v2)
        {
            return (v1 < v2 && !IsSameValue(v1, v2, precision));
        }

        public static bool IsSmaller(double v1, double v2, double prec)
        {
            return (v1 < v2 && !IsSameValue(v1, v2, prec));
        }

        public static bool IsSmallerOrSame(double v1, double v2)
        {
            return (v1 < v2 || IsSameValue(v1, v2, precision));
        }

        public static bool IsSmallerOrSame(double v1, double v2, double prec)
        {
            return (v1 < v2 || IsSameValue(v1, v2, prec));
        }

        public static void CorrectAngle(ref double v1)
        {
            // Shifts by at most one full turn, so 5π only comes down to 3π. The boundary uses the
            // tolerance: 2π − 0.0005 counts as 2π and becomes −0.0005, which the second test then
            // leaves alone because it is within tolerance of 0.
            if (CompareTools.IsBiggerOrSame(v1, 2 * Math.PI, angprec)) v1 -= 2 * Math.PI;
            if (CompareTools.IsSmaller(v1, 0, angprec)) v1 += 2 * Math.PI;
        }

        static void CorrectAngles(ref double v1,ref double v2)
        {
            CorrectAngle(ref v1);
            CorrectAngle(ref v2);
        }
        public static bool IsSameAngle(double v1, double v2)
        {
            // Normalizing first lets a turn's two ends match: 0.0002 and 2π − 0.0003 become 0.0002
            // and −0.0003, which differ by 0.0005 and so are the same angle.
            CorrectAngles(ref v1, ref v2);
            return IsSameValue(v1, v2, angprec);
        }

        public static bool IsSameAngle(double v1, double v2, double prec)
        {
            CorrectAngles(ref v1, ref v2);
            return IsSameValue(v1, v2, prec);
        }
        public static bool IsBiggerAngle(double v1, double v2)
        {
            CorrectAngles(ref v1, ref v2);
            return IsBigger(v1, v2, angprec);
        }

        public static bool IsBiggerAngle(double v1, double v2, double prec)
        {
            CorrectAngles(ref v1, ref v2);
            return IsBigger(v1, v2, prec);
        }

        public static bool IsBiggerOrSameAngle(double v1, double v2)
        {
            CorrectAngles(ref v1, ref v2);
            return IsBiggerOrSame(v1, v2, angprec);
        }

        public static bool IsBiggerOrSameAngle(double v1, double v2, double prec)
        {
            CorrectAngles(ref v1, ref v2);
            return IsBiggerOrSame(v1, v2, prec);
        }

        public static bool IsSmallerAngle(double v1, double v2)
        {
            CorrectAngles(ref v1, ref v2);
            return IsSmaller(v1, v2, angprec);
        }

        public static bool IsSmallerAngle(double v1, double v2, double prec)
        {
            CorrectAngles(ref v1, ref v2);
            return IsSmaller(v1, v2, prec);
        }

        public static bool IsSmallerOrSameAngle(double v1, double v2)
        {
            CorrectAngles(ref v1, ref v2);
            return IsSmallerOrSame(v1, v2, angprec);
        }

        public static bool IsSmallerOrSameAngle(double v1, double v2, double prec)
        {
            CorrectAngles(ref v1, ref v2);
            return IsSmallerOrSame(v1, v2, prec);
        }
    }
}
