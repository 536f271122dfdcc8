namespace Applets
{
    /// <summary>
    /// Natural cubic spline through a 2 by N array (row 0 increasing distances, row 1 values),
    /// evaluated at a fixed step; the second derivatives come from TriDiagonalMatrixF.
    /// </summary>
    public static class CubicSpline
    {
        /// <summary>
        /// Values at row 0's first distance and every step after it up to the last distance, or
        /// null with fewer than two distinct distances. A sample whose distance does not exceed
        /// the one before is left out.
        /// </summary>
        public static double[] Compute(double[,] data, double step)
        {
            int count = data.GetLength(1);
            double[] x = new double[count];
            double[] y = new double[count];
            int n = 0;
            for (int i = 0; i < count; i++)
            {
                if (n > 0 && data[0, i] <= x[n - 1]) continue;
                x[n] = data[0, i];
                y[n] = data[1, i];
                n++;
            }
            if (n < 2 || !(step > 0)) return null;

            TriDiagonalMatrixF m = new TriDiagonalMatrixF(n);
            double[] d = new double[n];
            m.B[0] = 1;
            m.B[n - 1] = 1;
            for (int i = 1; i < n - 1; i++)
            {
                double h0 = x[i] - x[i - 1];
                double h1 = x[i + 1] - x[i];
                m.A[i] = h0;
                m.B[i] = 2 * (h0 + h1);
                m.C[i] = h1;
                d[i] = 6 * ((y[i + 1] - y[i]) / h1 - (y[i] - y[i - 1]) / h0);
            }
            double[] s = m.Solve(d);

            double[] result = new double[(int)((x[n - 1] - x[0]) / step) + 1];
            int j = 0;
            for (int k = 0; k < result.Length; k++)
            {
                double t = x[0] + k * step;
                while (j < n - 2 && t > x[j + 1]) j++;
                double h = x[j + 1] - x[j];
                double a = x[j + 1] - t;
                double b = t - x[j];
                result[k] = (s[j] * a * a * a + s[j + 1] * b * b * b) / (6 * h)
                    + (y[j] / h - s[j] * h / 6) * a + (y[j + 1] / h - s[j + 1] * h / 6) * b;
            }
            return result;
        }
    }
}
