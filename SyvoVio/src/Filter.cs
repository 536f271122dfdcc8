using System;

namespace SyvoVio
{
    /// <summary>
    /// Wavelength filter for a profile sampled along a distance: Order first-order sections
    /// (running means of length WaveLength / 2π) in cascade, each run one way or, unless Causal,
    /// there and back so that it adds no lag. The long part is what the sections leave; with
    /// HighPass the output is the input less its long part, so a long pass and a high pass with
    /// the same settings add up to the input again.
    /// </summary>
    public class Filter
    {
        public double WaveLength;
        /// <summary>Distance between samples; 0 takes the distances from row 0 of the data</summary>
        public double Interval;
        public int Order;
        public bool Causal;
        public bool HighPass;
        /// <summary>Row 0 of a 2 by N array holds the distances</summary>
        public bool Distances;
        /// <summary>Value each section starts from; NaN starts from the first sample</summary>
        public double Initial;

        public Filter(double waveLength, double interval, int order, bool causal, bool highPass, bool distances, double initial)
        {
            WaveLength = waveLength;
            Interval = interval;
            Order = order;
            Causal = causal;
            HighPass = highPass;
            Distances = distances;
            Initial = initial;
        }

        /// <summary>Filters row 1 of a 2 by N array, from the first sample to the last</summary>
        public void Iterate(ref double[,] data)
        {
            int n = data.GetLength(1);
            double[] x = new double[n];
            double[] y = new double[n];
            for (int i = 0; i < n; i++)
            {
                x[i] = (Distances || Interval == 0) ? data[0, i] : i * Interval;
                y[i] = data[1, i];
            }
            Run(y, x, false);
            for (int i = 0; i < n; i++) data[1, i] = y[i];
        }

        /// <summary>Filters samples Interval apart, from the last sample to the first</summary>
        public void Reverse(ref double[] data)
        {
            double[] x = new double[data.Length];
            for (int i = 0; i < x.Length; i++) x[i] = i * Interval;
            Run(data, x, true);
        }

        void Run(double[] y, double[] x, bool backward)
        {
            double[] longPart = (double[])y.Clone();
            for (int k = 0; k < Order; k++)
            {
                Section(longPart, x, backward);
                if (!Causal) Section(longPart, x, !backward);
            }
            for (int i = 0; i < y.Length; i++) y[i] = HighPass ? y[i] - longPart[i] : longPart[i];
        }

        void Section(double[] y, double[] x, bool backward)
        {
            int n = y.Length;
            if (n == 0) return;
            int step = backward ? -1 : 1;
            int first = backward ? n - 1 : 0;
            double mean = double.IsNaN(Initial) ? y[first] : Initial;
            for (int i = first; i >= 0 && i < n; i += step)
            {
                double ds = (i == first) ? 0 : Math.Abs(x[i] - x[i - step]);
                mean += (1 - Math.Exp(-2 * Math.PI * ds / WaveLength)) * (y[i] - mean);
                y[i] = mean;
            }
        }

        public class LongPass : Filter
        {
            public LongPass(double waveLength, double interval, int order, bool causal, bool highPass, bool distances, double initial)
                : base(waveLength, interval, order, causal, highPass, distances, initial)
            {
            }
        }

        public class ShortPass : Filter
        {
            public ShortPass(double waveLength, double interval, int order, bool causal, bool highPass, bool distances, double initial)
                : base(waveLength, interval, order, causal, highPass, distances, initial)
            {
            }
        }
    }
}
