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

    /// <summary>
    /// A folder's entry ID and store ID, handed to the report's worker thread in place of the folder.
    /// </summary>
    public class p<T1, T2>
    {
        public p(T1 entryId, T2 storeId)
        {
            EntryID = entryId;
            StoreID = storeId;
        }

        public T1 EntryID { get; }
        public T2 StoreID { get; }
    }
}
