using System;
using System.Collections.Generic;
using NETSquirrel.Helpers;

namespace NETSquirrel.Extensions
{
    /// <summary>
    /// The class holding a collection of extension methods, operating with <see cref="T:IEnumerable{T}"/> and its derivatives.
    /// </summary>
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Writes the items of the collection to the console, with the delimiter between each two of them.
        /// </summary>
        /// <param name="collection">
        /// The underlying collection.
        /// </param>
        /// <param name="delimiter">
        /// The text written between each two items; nothing is written after the last one.
        /// </param>
        /// <returns>
        /// The same collection as that passed as the argument.
        /// </returns>
        public static IEnumerable<T> Print<T>(this IEnumerable<T> collection, string delimiter)
        {
            return collection.PrintBy(item => item, delimiter);
        }

        /// <summary>
        /// Writes the results of the selector called upon each item of the collection to the console, with the delimiter between each two of them.
        /// </summary>
        /// <param name="collection">
        /// The underlying collection.
        /// </param>
        /// <param name="selector">
        /// The selector which will be called upon each item, and its result will be written.
        /// </param>
        /// <param name="delimiter">
        /// The text written between each two items; nothing is written after the last one.
        /// </param>
        /// <returns>
        /// The same collection as that passed as the argument, not the selected one.
        /// </returns>
        public static IEnumerable<T> PrintBy<T, TOutput>(this IEnumerable<T> collection, Func<T, TOutput> selector, string delimiter)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }
            if (collection == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Collection(nameof(collection));
            }
            bool isFirst = true;
            foreach (T item in collection)
            {
                if (!isFirst)
                {
                    Console.Write(delimiter);
                }
                Console.Write(selector(item));
                isFirst = false;
            }
            return collection;
        }
    }
}
