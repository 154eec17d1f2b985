/*
 * Rounds decimals to a fixed precision in a chosen direction, and takes the minimum, maximum, sum
 * and average of long, decimal and double values. The two rounding methods share a table of powers
 * of ten that the static constructor builds once. The average methods build on the sum methods.
 */
using System;

namespace Valdera.Script.Helpers
{
    public static class MathHelper
    {
        static MathHelper()
        {
            // Entry i holds 10^-i (1, 0.1, 0.01 and so on), the step size at precision i; 28
            // entries allow precisions 0 to 27.
            _decimalUnits = new decimal[28];

            decimal f = decimal.One;

            for (int i = 0; i < _decimalUnits.Length; ++i)
            {
                _decimalUnits[i] = f;
                f /= 10;
            }
        }

        private static readonly decimal[] _decimalUnits;

        public static decimal RoundUp(decimal val, int decimals)
        {
            // Rejecting precisions outside the table keeps _decimalUnits[decimals] below in range.
            if (decimals < 0 || decimals >= _decimalUnits.Length)
                throw new ApplicationException("invalid decimal precision: " + decimals.ToString());

            // Math.Round goes to the nearest value; when that lands below val, one step at this
            // precision is added. For example, 1.23 at 1 decimal rounds to 1.2, which is below
            // 1.23, so 1.3 is returned, and -1.27 rounds to -1.3, so -1.2 is returned; results
            // move toward positive infinity.
            decimal result = Math.Round(val, decimals);
            return result < val ? result + _decimalUnits[decimals] : result;
        }

        public static decimal RoundDown(decimal val, int decimals)
        {
            if (decimals < 0 || decimals >= _decimalUnits.Length)
                throw new ApplicationException("invalid decimal precision: " + decimals.ToString());

            // This mirrors RoundUp: a nearest rounding that lands above val is pulled back one
            // step, so 1.27 at 1 decimal goes from 1.3 to 1.2, and results move toward negative
            // infinity.
            decimal result = Math.Round(val, decimals);
            return result > val ? result - _decimalUnits[decimals] : result;
        }

        /// <summary>
        /// The params overloads always have val, so they never see an empty set; with no extra
        /// values, val itself is returned.
        /// </summary>
        public static long Min(long val, params long[] vals)
        {
            for (int i = 0; i < vals.Length; ++i)
                val = Math.Min(val, vals[i]);
            return val;
        }

        public static decimal Min(decimal val, params decimal[] vals)
        {
            for (int i = 0; i < vals.Length; ++i)
                val = Math.Min(val, vals[i]);
            return val;
        }

        public static double Min(double val, params double[] vals)
        {
            for (int i = 0; i < vals.Length; ++i)
                val = Math.Min(val, vals[i]);
            return val;
        }

        public static long Min(long[] vals)
        {
            // The array overloads start from vals[0], so an empty array throws
            // IndexOutOfRangeException.
            long val = vals[0];
            for (int i = 1; i < vals.Length; ++i)
                val = Math.Min(val, vals[i]);
            return val;
        }

        public static decimal Min(decimal[] vals)
        {
            decimal val = vals[0];
            for (int i = 1; i < vals.Length; ++i)
                val = Math.Min(val, vals[i]);
            return val;
        }

        public static double Min(double[] vals)
        {
            double val = vals[0];
            for (int i = 1; i < vals.Length; ++i)
                val = Math.Min(val, vals[i]);
            return val;
        }

        public static long Max(long val, params long[] vals)
        {
            for (int i = 0; i < vals.Length; ++i)
                val = Math.Max(val, vals[i]);
            return val;
        }

        public static decimal Max(decimal val, params decimal[] vals)
        {
            for (int i = 0; i < vals.Length; ++i)
                val = Math.Max(val, vals[i]);
            return val;
        }

        public static double Max(double val, params double[] vals)
        {
            for (int i = 0; i < vals.Length; ++i)
                val = Math.Max(val, vals[i]);
            return val;
        }

        public static long Max(long[] vals)
        {
            long val = vals[0];
            for (int i = 1; i < vals.Length; ++i)
                val = Math.Max(val, vals[i]);
            return val;
        }

        public static decimal Max(decimal[] vals)
        {
            decimal val = vals[0];
            for (int i = 1; i < vals.Length; ++i)
                val = Math.Max(val, vals[i]);
            return val;
        }

        public static double Max(double[] vals)
        {
            double val = vals[0];
            for (int i = 1; i < vals.Length; ++i)
                val = Math.Max(val, vals[i]);
            return val;
        }

        public static long Sum(long[] vals)
        {
            // An empty array sums to zero.
            long result = 0;
            for (int i = 0; i < vals.Length; ++i)
                result += vals[i];
            return result;
        }

        public static decimal Sum(decimal[] vals)
        {
            decimal result = 0;
            for (int i = 0; i < vals.Length; ++i)
                result += vals[i];
            return result;
        }

        public static double Sum(double[] vals)
        {
            double result = 0;
            for (int i = 0; i < vals.Length; ++i)
                result += vals[i];
            return result;
        }

        public static decimal Average(long[] vals)
        {
            // The sum is divided by the count, and an empty array gives zero rather than a
            // division by zero; {1, 2} sums to 3 and averages to 1.5 as a decimal, not to an
            // integer.
            decimal sum = Sum(vals);
            return vals.Length != 0 ? sum / vals.Length :	Decimal.Zero;
        }

        public static decimal Average(decimal[] vals)
        {
            decimal sum = Sum(vals);
            return vals.Length != 0 ? sum / vals.Length : Decimal.Zero;
        }

        public static double Average(double[] vals)
        {
            double sum = Sum(vals);
            return vals.Length != 0 ? sum / vals.Length : 0;
        }
    }
}
