using System;
using System.Collections.Generic;
using System.Collections.Concurrent;


namespace Applets
{
        /// <summary>
        /// Applies the provided Func to to data in the queue and returns a List
        /// </summary>
        /// <typeparam name="T"></typeparam>
    public class IntervalGroupByToList<T, U> 
    {
        /// <summary>
        /// Each call returns a new list holding one interval's rows, and the first-row flag is
        /// dropped. Calls share one enumerator, so intervals must be requested in ascending order.
        /// </summary>
        IntervalGroupBy<T, U> groupBy;

        public IntervalGroupByToList(IEnumerable<T> dataEnumerable)
        {
            groupBy = new IntervalGroupBy<T,U>(dataEnumerable);
        }

        public List<U> FetchUntil(double begin, double end, Func<T, Tuple<double, U>> processLineFunc)
        {
            var result = new List<U>();

            groupBy.FetchUntil(begin, 
                end, 
                processLineFunc, (row, firstRowInInterval) => { result.Add(row); });

            return result;
        }
    }
}
