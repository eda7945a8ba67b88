// Stand-in for the maker's utility library (Fpi.Util), which cannot be had: the start-up interface and the
// numeric routines the program calls.
using System;
using System.Linq;

namespace Fpi.Util.Interfaces.Initialize
{
    public interface IInitialization
    {
        void Initialize();
    }
}

namespace Fpi.Util.MathUtil
{
    public static class MathTool
    {
        /// <summary>
        /// Least-squares polynomial y = c0·x^order + … + c_order, coefficients highest power first:
        /// order 1 gives [slope, intercept].
        /// </summary>
        public static double[] MLR(int order, double[] x, double[] y)
        {
            int size = order + 1;
            double[,] normal = new double[size, size + 1];
            for (int i = 0; i < x.Length; i++)
            {
                for (int row = 0; row < size; row++)
                {
                    for (int col = 0; col < size; col++)
                    {
                        normal[row, col] += Math.Pow(x[i], 2 * order - row - col);
                    }
                    normal[row, size] += y[i] * Math.Pow(x[i], order - row);
                }
            }
            return Solve(normal, size);
        }

        /// <summary>
        /// Savitzky–Golay filter: each point becomes the deriv-th derivative, at that point, of the polynomial
        /// of the given order fitted to the window around it (shifted inwards at the ends).
        /// </summary>
        public static double[] Savgol(double[] data, int window, int order, int deriv)
        {
            int n = data.Length;
            window = Math.Min(window, n);
            int half = window / 2;
            double[] result = new double[n];
            for (int i = 0; i < n; i++)
            {
                int start = Math.Max(0, Math.Min(i - half, n - window));
                double[] t = Enumerable.Range(start, window).Select(j => (double)(j - i)).ToArray();
                double[] c = MLR(Math.Min(order, window - 1), t, data.Skip(start).Take(window).ToArray());
                int power = c.Length - 1 - deriv;
                double factorial = Enumerable.Range(1, Math.Max(deriv, 1)).Aggregate(1d, (f, k) => f * k);
                result[i] = power >= 0 ? c[power] * factorial : 0d;
            }
            return result;
        }

        /// <summary>The sample standard deviation.</summary>
        public static double Warp(double[] values)
        {
            double mean = values.Average();
            return Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / (values.Length - 1));
        }

        private static double[] Solve(double[,] m, int size)
        {
            for (int col = 0; col < size; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < size; row++)
                {
                    if (Math.Abs(m[row, col]) > Math.Abs(m[pivot, col]))
                    {
                        pivot = row;
                    }
                }
                for (int k = 0; k <= size; k++)
                {
                    double swap = m[col, k];
                    m[col, k] = m[pivot, k];
                    m[pivot, k] = swap;
                }
                for (int row = 0; row < size; row++)
                {
                    if (row != col && m[col, col] != 0d)
                    {
                        double factor = m[row, col] / m[col, col];
                        for (int k = col; k <= size; k++)
                        {
                            m[row, k] -= factor * m[col, k];
                        }
                    }
                }
            }
            double[] result = new double[size];
            for (int row = 0; row < size; row++)
            {
                result[row] = m[row, size] / m[row, row];
            }
            return result;
        }
    }
}
