using System;

namespace Applets
{
    /// <summary>
    /// Aggregates values of double and returns min,max,etc
    /// </summary>
    public class DoubleStats
    {
        public double Min { get; set; }
        public double Max { get; set; }
        public double Average { get; set; }
        /// <summary>
        /// This is the sample variance (divided by Count - 1), updated incrementally. It stays 0
        /// until two values have been added.
        /// </summary>
        public double Variance { get; set; }
        public double LastValue { get; set; }

        public int Count { get; set; }

        /// <summary>
        /// Add a value for aggregation
        /// </summary>
        /// <param name="value"></param>
        public void AddValue(double value)
        {
            this.LastValue = value;

            if (this.Count == 0)
            {
                // The first value seeds Min, Max and Average.
                this.Max = this.Average = value;

                this.Min = this.Max;

                this.Count = 1;
                return;
            }

            if (value < this.Min) this.Min = value;
            if (value > this.Max) this.Max = value;

            int N = this.Count - 1;
            int Np1 = this.Count;

            this.Count++;

            // dm must use the mean from before this value is added, so the variance has to be
            // updated before the average. For values 2 then 4: dm = 2, Variance = 0 + 4/2 = 2,
            // Average = 2 + 2/2 = 3.
            var dm = (value - this.Average);

            //Compute Variance
            this.Variance = N * this.Variance / Np1 + dm * dm / this.Count;

            //Compute Mean
            this.Average = this.Average + (value - this.Average) / this.Count;
        }
    }

    /// <summary>
    /// Averages a double array returning the result. Requires that ALL rows be the same length. Will not work if the source array
    /// contains a null value for any reason.
    /// </summary>
    public class DoubleArrayAverager
    {
        /// <summary>
        /// Running per-column mean. The first row fixes the column count, and later rows must pass
        /// the same length.
        /// </summary>
        int rowCount = 0;
        double[] averages;

        public int Count { get { return rowCount; } }

        public void Add(double[] row)
        {
            this.Add(row, 0, row.Length);
        }

        public void Add(double[] row, int startIndex, int length)
        {
            var belowN = rowCount;
            rowCount = rowCount + 1;
            var N = rowCount;

            if (this.rowCount == 1)
            {
                // The first row is copied, so later changes to the caller's array do not affect
                // the averages.
                this.averages = new double[length];
                Array.Copy(row, startIndex, this.averages, 0, length);
            }
            else
            {
                for (int x = 0; x < length; x++)
                    this.averages[x] = (belowN * this.averages[x] + row[x + startIndex]) / N;
            }
        }

        public double[] GetAverages()
        {
            // This returns the live internal array. It is null before the first Add.
            return this.averages;
        }
    }

    /// <summary>
    /// Aggregates values of a double array
    /// </summary>
    public class DoubleArrayAggregate
    {
        protected double[] result;

        protected int rowCount = 0;

        private Func<int, double, double, double> operatorFunc;

        public int Count { get { return rowCount; } }

        public DoubleArrayAggregate(double[] initialValues, Func<int, double, double, double> operatorFunc)
        {
            // initialValues is stored, not copied, so results are written into the caller's array,
            // and its length bounds the columns.
            this.result = initialValues;
            this.operatorFunc = operatorFunc;
        }

        public void Add(double[] row)
        {
            this.Add(row, 0, row.Length);
        }

        public void Add(double[] row, int startIndex, int length)
        {
            //for counting purposes only!
            this.rowCount = this.rowCount + 1;

            for (int x = 0; x < length; x++)
                this.result[x] = operatorFunc(this.rowCount, this.result[x], row[x + startIndex]);
        }

        public virtual double[] GetValues()
        {
            return this.result;
        }
    }
}
