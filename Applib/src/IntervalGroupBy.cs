using System;
using System.Collections.Generic;
using System.Linq;

namespace Applets
{
    /// <summary>
    ///  Emits groups of data that have marker positions between begin and end
    /// </summary>
    /// <typeparam name="T">The data type from the enumerable</typeparam>
    /// <typeparam name="U">The type of the emitted rows</typeparam>
    public class IntervalGroupBy<T, U> 
    {
        /// <summary>
        /// This is the marker of the row held back for the next call. It starts at MinValue so the
        /// first call is never skipped.
        /// </summary>
        double nextDataMarker = Double.MinValue;

        /// <summary>
        /// marker <-- row data --> marker
        /// </summary>
        Tuple<double, U> nextData;

        /// <summary>
        /// One enumerator is shared by all calls. The source must therefore be ordered by ascending
        /// marker, and intervals must be requested in ascending order.
        /// </summary>
        IEnumerator<T> lineEnumerator;

        public bool MoreData { get; private set; }

        public IntervalGroupBy(IEnumerable<T> dataEnumerable)
        {
            this.lineEnumerator = dataEnumerable.GetEnumerator();
            this.MoreData = true;
        }

        /// <summary>
        /// Fetches rows until begin is reached.
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="processLineFunc"></param>
        /// <param name="emitFunc"></param>
        public void FetchUntil(double begin, double end, Func<T, Tuple<double, U>> processLineFunc, Action<U, bool> emitFunc)
        {
            // emitFunc gets true only for the first row emitted by this call.
            bool droppedTheFirst = true;

            if (!MoreData) return;

            // The whole interval lies before the held row, so nothing is read and the held row is
            // kept.
            if (end < nextDataMarker) return;

            if (nextData != null)
            {
                // The row held from the previous call is emitted first, without checking it
                // against begin.
                emitFunc(nextData.Item2, true);
                nextData = null;
                droppedTheFirst = false;
            }

            var marker = Double.MinValue;

            while (marker < end && MoreData)
            {
                if (this.lineEnumerator.MoveNext())
                {
                    var nextdata = processLineFunc(this.lineEnumerator.Current);

                    marker = nextdata.Item1;

                    // Intervals are half-open. With begin 10 and end 20, markers 10 and 19.9 are
                    // emitted, but 20 is not.
                    if (marker >= begin && marker < end)
                    {
                        emitFunc(nextdata.Item2, droppedTheFirst);
                        droppedTheFirst = false;
                        continue;
                    }
                    else
                    {
                        // A row outside the interval is held back, replacing any row held earlier
                        // in this loop.
                        nextData = nextdata;
                        nextDataMarker = marker;
                    }
                }
                else
                    MoreData = false;
            }
        }
    }
}
