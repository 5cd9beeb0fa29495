using System;
using System.Collections.Generic;

namespace OutlookReports
{
    public static class Extensions
    {
        /// <summary>
        /// Runs the action on each element at once.
        /// </summary>
        public static void Perform<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
