/*
 * Rounding helpers that truncate toward zero through an int cast, so results are limited to the
 * int range.
 */
using System;

namespace VelsaLio
{
    internal static class kFloat
    {
        public static int Trunc(double aValue)
        {
            return (int)Math.Truncate(aValue);
        }

        public static double Frac(double aValue) // Frac
        {
            return (aValue - Trunc(aValue));
        }

        public static double RondAf(double aValue)
        {
            // Adding or subtracting 0.5 before truncating rounds halves away from zero: 2.5 gives
            // 3 and -2.5 gives -3.
            if (aValue < 0)
                return Trunc(aValue - 0.5f);
            else
                return Trunc(aValue + 0.5f);
        }
        public static double RondAf2(double aValue)
        {
            // Scales by 100 first: 3.14159 becomes 314.659 after adding 0.5, truncates to 314, and
            // the division returns 3.14.
            if (aValue < 0)
                return Trunc(aValue * 100f - 0.5f) / 100d;
            else
                return Trunc(aValue * 100f + 0.5f)/ 100d;
        } // RondAf2
    }
}
