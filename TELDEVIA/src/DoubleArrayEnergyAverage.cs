/*
 * Averages decibel columns by energy: each value becomes linear power 10^(a/10), the base
 * aggregate sums these per column, and GetValues converts the per-row mean back to decibels.
 */
using System;

namespace Applets
{
    class DoubleArrayEnergyAverage : DoubleArrayAggregate
    {
        /// <param name="fieldCount">column count</param>
        public DoubleArrayEnergyAverage(int fieldCount) : base(new double[fieldCount],
            (i, result, a) => result + Math.Pow(10, a / 10.0)) { }

        /// <summary>
        /// Return the average so far
        /// </summary>
        public override double[] GetValues()
        {
            //clone
            var ret = new double[this.result.Length];
            // For example, rows of 60 and 70 give (10^6 + 10^7) / 2 = 5.5e6, and 10·log10 of that
            // is about 67.4.
            for (int i = 0; i < this.result.Length; i++) ret[i] = 10 * Math.Log10(this.result[i] / this.rowCount);
            return ret;
        }
    }
}
