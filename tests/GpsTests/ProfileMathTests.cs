using System;
using Applets;
using SyvoVio;
using Xunit;

namespace GpsTests
{
    public class ProfileMathTests
    {
        [Fact]
        public void SplineGoesThroughItsSamplesAndSkipsRepeatedDistances()
        {
            // y = x² sampled at 0, 1, 1 (repeated), 2, 4; read every 0.5.
            double[,] data = { { 0, 1, 1, 2, 4 }, { 0, 1, 7, 4, 16 } };
            double[] y = CubicSpline.Compute(data, 0.5);
            Assert.Equal(9, y.Length);
            Assert.Equal(0, y[0], 9);
            Assert.Equal(1, y[2], 9);
            Assert.Equal(4, y[4], 9);
            Assert.Equal(16, y[8], 9);
            Assert.InRange(y[6], 4, 16);
            Assert.Null(CubicSpline.Compute(new double[,] { { 1, 1 }, { 2, 3 } }, 0.5));
        }

        [Fact]
        public void LongAndShortPassSplitAProfileAtTheWaveLength()
        {
            // 2 km of profile every 0.5 m: a 1000 m hill and 5 m waves, split at 100 m.
            int n = 4000;
            double[] input = new double[n];
            double[,] rows = new double[2, n];
            for (int i = 0; i < n; i++)
            {
                rows[0, i] = i * 0.5;
                input[i] = rows[1, i] = 1000 * Math.Sin(2 * Math.PI * i * 0.5 / 1000) + 10 * Math.Sin(2 * Math.PI * i * 0.5 / 5);
            }
            double[] shortPart = (double[])input.Clone();
            new Filter.LongPass(100, 0, 3, false, false, true, double.NaN).Iterate(ref rows);
            new Filter.ShortPass(100, 0.5, 3, false, true, false, double.NaN).Reverse(ref shortPart);
            // Away from the ends, where each starts from its first sample, the parts add up again.
            for (int i = 500; i < n - 500; i += 97)
                Assert.Equal(input[i], rows[1, i] + shortPart[i], 0.001);
            // Midway the hill is in the long part and the waves in the short part, in phase.
            Assert.Equal(1000, rows[1, 500], 40.0);
            Assert.Equal(10 * Math.Sin(2 * Math.PI * 1003 * 0.5 / 5), shortPart[1003], 0.5);
        }
    }
}
