using System;
using System.Linq;
using System.Collections.Generic;
using NETSquirrel.Helpers;

namespace NETSquirrel.Extensions
{
    /// <summary>
    /// The class holding a collection of extension methods, operating with <see cref="T:IList{T}"/> and its derivatives.
    /// </summary>
    public static class IListExtensions
    {
        /// <summary>
        /// Returns a collection of the underlying collection' value slice starting from the given point up to the second point.
        /// </summary>
        /// <param name="list">
        /// The underlying collection.
        /// </param>
        /// <param name="sliceSpan">
        /// <para>An interval specifying borders of the desired slice. Can be either one of the following forms: 1. (x) - all items from the first to the one that has the index of x; 2. (x, y) - all items between the ones with the indices of x and y, inclusively; 3. (x, y, n) - top get the items from the one that has the index of x and proceed with the step of n up to the item that has the index of y.</para>
        /// </param>
        /// <returns>
        /// <para>A collection that contains a slice of the original one which the method was called upon, starting from the first point and ending with the second one.</para>
        /// </returns>
        /// <remarks>
        /// <para>
        /// If the border order is appropriate, the resulting collection will contain items within the set borders, including those borders; otherwise the returning collection will contain no items.
        /// </para>
        /// <para>
        /// The first and the second both, as well as any of the desired item indices must be not less than zero and not greater than the underlying collection length minus one, otherwise an exception will be thrown. If the underlying list is empty, those points must be only zero; otherwise an exception will be thrown.
        /// </para>
        /// </remarks>
        public static IList<T> Slice<T>(this IList<T> list, SliceSpan sliceSpan)
        {
            // The null check lives in the public wrappers; InternalSlice assumes a non-null list.
            // The helper always throws, so the return below is not reached for null.
            if (list == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Collection(nameof(list));
            }
            return InternalSlice(list, sliceSpan);
        }

        /// <summary>
        /// Returns a collection of the underlying collection' value slice starting from the given point up to the second point, or returns an empty collection if the underlying collection is null.
        /// </summary>
        /// <param name="list">
        /// The underlying collection.
        /// </param>
        /// <param name="sliceSpan">
        /// <para>An interval specifying borders of the desired slice. Can be either one of the following forms: 1. (x) - all items from the first to the one that has the index of x; 2. (x, y) - all items between the ones with the indices of x and y, inclusively; 3. (x, y, n) - top get the items from the one that has the index of x and proceed with the step of n up to the item that has the index of y.</para>
        /// </param>
        /// <returns>
        /// <para>A collection that contains a slice of the original one which the method was called upon, starting from the first point and ending with the second one, or an empty collection, if the collection is null.</para>
        /// </returns>
        /// <remarks>
        /// <para>
        /// If the border order is appropriate, the resulting collection will contain items within the set borders, including those borders; otherwise the returning collection will contain no items.
        /// </para>
        /// <para>
        /// The first and the second both, as well as any of the desired item indices must be not less than zero and not greater than the underlying collection length minus one, otherwise an exception will be thrown. If the underlying list is empty, those points must be only zero; otherwise an exception will be thrown.
        /// </para>
        /// </remarks>
        public static IList<T> SliceOrEmpty<T>(this IList<T> list, SliceSpan sliceSpan)
        {
            if (list == null)
            {
                // Every call with a null list gets the same shared zero-length array, while a
                // non-null list yields a new List<T>. The array is fixed-size, so a caller adding
                // to this result gets NotSupportedException.
                return EmptyArrayHelper<T>.empty;
            }
            return InternalSlice(list, sliceSpan);
        }

        /// <summary>
        /// Returns the underlying collection' value slice starting from the given point up to the second point calling the given selector upon the items of the original collection.
        /// </summary>
        /// <param name="list">
        /// The underlying collection.
        /// </param>
        /// <param name="sliceSpan">
        /// <para>An interval specifying borders of the desired slice. Can be either one of the following forms: 1. (x) - all items from the first to the one that has the index of x; 2. (x, y) - all items between the ones with the indices of x and y, inclusively; 3. (x, y, n) - top get the items from the one that has the index of x and proceed with the step of n up to the item that has the index of y.</para>
        /// </param>
        /// <param name="selector">
        /// The selector which will be called upon each item of the desired slice and result of the function call will be the items of the final collection.
        /// </param>
        /// <returns>
        /// <para>A collection that contains a slice of the original one which the method was called upon, starting from the first point and ending with the second one, with the selector called upon each item.</para>
        /// </returns>
        /// <remarks>
        /// <para>
        /// If the border order is appropriate, the resulting collection will contain items within the set borders, including those borders; otherwise the returning collection will contain no items.
        /// </para>
        /// <para>
        /// The first and the second both, as well as any of the desired item indices must be not less than zero and not greater than the underlying collection length minus one, otherwise an exception will be thrown. If the underlying list is empty, those points must be only zero; otherwise an exception will be thrown.
        /// </para>
        /// </remarks>
        public static IList<TOutput> SliceSelected<T, TOutput>(this IList<T> list, SliceSpan sliceSpan, Func<T, TOutput> selector)
        {
            // The selector is checked before the list, so when both are null the exception names
            // the selector.
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }
            if (list == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Collection(nameof(list));
            }
            return InternalSliceSelected(list, sliceSpan, selector);
        }

        /// <summary>
        /// Returns a collection of the underlying collection' value slice starting from the given point up to the second point with the given selector, or returns an empty collection if the underlying collection is null.
        /// </summary>
        /// <param name="list">
        /// The underlying collection.
        /// </param>
        /// <param name="sliceSpan">
        /// <para>An interval specifying borders of the desired slice. Can be either one of the following forms: 1. (x) - all items from the first to the one that has the index of x; 2. (x, y) - all items between the ones with the indices of x and y, inclusively; 3. (x, y, n) - top get the items from the one that has the index of x and proceed with the step of n up to the item that has the index of y.</para>
        /// </param>
        /// <param name="selector">
        /// The selector which will be called upon each item of the desired slice and result of the function call will be the items of the final collection.
        /// </param>
        /// <returns>
        /// <para>A collection that contains a slice of the original one which the method was called upon, starting from the first point and ending with the second one, or an empty collection, if the collection is null.</para>
        /// </returns>
        /// <remarks>
        /// <para>
        /// If the border order is appropriate, the resulting collection will contain items within the set borders, including those borders; otherwise the returning collection will contain no items.
        /// </para>
        /// <para>
        /// The first and the second both, as well as any of the desired item indices must be not less than zero and not greater than the underlying collection length minus one, otherwise an exception will be thrown. If the underlying list is empty, those points must be only zero; otherwise an exception will be thrown.
        /// </para>
        /// </remarks>
        public static IList<TOutput> SliceSelectedOrEmpty<T, TOutput>(this IList<T> list, SliceSpan sliceSpan, Func<T, TOutput> selector)
        {
            // A null selector is still rejected here, even when the list is null and would
            // otherwise give an empty result.
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }
            if (list == null)
            {
                // The empty array is typed by the output type, and the selector is never called.
                return EmptyArrayHelper<TOutput>.empty;
            }
            return InternalSliceSelected(list, sliceSpan, selector);
        }

        /// <summary>
        /// Performs an internal logic of the slicing.
        /// </summary>
        /// <param name="list">
        /// The underlying collection.
        /// </param>
        /// <param name="sliceSpan">
        /// <para>An interval specifying borders of the desired slice. Can be either one of the following forms: 1. (x) - all items from the first to the one that has the index of x; 2. (x, y) - all items between the ones with the indices of x and y, inclusively; 3. (x, y, n) - top get the items from the one that has the index of x and proceed with the step of n up to the item that has the index of y.</para>
        /// </param>
        /// <returns>
        /// <para>A collection that contains a slice of the original one which the method was called upon, starting from the first point and ending with the second one.</para>
        /// </returns>
        private static IList<T> InternalSlice<T>(this IList<T> list, SliceSpan sliceSpan)
        {
            // A new list is built on every call, even for an empty slice, so adding or removing
            // items in the result does not affect the source list.
            IList<T> result = new List<T>();
            Int32 from = sliceSpan.From;
            Int32 to = sliceSpan.To;
            Int32 step = sliceSpan.Step;
            // The direction is fixed by from and to, which do not change in the loop. Ascending
            // stops past to or at list.Count, whichever comes first; descending stops past to or
            // below 0. Only the far end is clamped: the start index goes to the indexer as given.
            // The step is added as is, so a descending span relies on a negative step. Over 10
            // items: from 1, to 7, step 3 gives indices 1, 4, 7; from 8, to 2, step -3 gives 8, 5,
            // 2; from 2, to 20, step 5 gives 2, 7.
            for (Int32 item = from; from <= to ? (item < list.Count && item <= to) : (item >= 0 && item >= to); item += step)
            {
                result.Add(list[item]);
            }
            return result;
        }

        /// <summary>
        /// Performs an internal logic of the slicing with a selector.
        /// </summary>
        /// <param name="list">
        /// The underlying collection.
        /// </param>
        /// <param name="sliceSpan">
        /// <para>An interval specifying borders of the desired slice. Can be either one of the following forms: 1. (x) - all items from the first to the one that has the index of x; 2. (x, y) - all items between the ones with the indices of x and y, inclusively; 3. (x, y, n) - top get the items from the one that has the index of x and proceed with the step of n up to the item that has the index of y.</para>
        /// </param>
        /// <param name="selector">
        /// The selector which will be called upon each item of the desired slice and result of the function call will be the items of the final collection.
        /// </param>
        /// <returns>
        /// <para>A collection that contains a slice of the original one which the method was called upon, starting from the first point and ending with the second one, with the selector called upon each item.</para>
        /// </returns>
        private static IList<TOutput> InternalSliceSelected<T, TOutput>(this IList<T> list, SliceSpan sliceSpan, Func<T, TOutput> selector)
        {
            IList<TOutput> result = new List<TOutput>();
            Int32 from = sliceSpan.From;
            Int32 to = sliceSpan.To;
            Int32 step = sliceSpan.Step;
            // Same bounds as in InternalSlice. The selector runs eagerly, once per taken index and
            // in index order. If it throws, the partly built result is dropped.
            for (Int32 item = from; from <= to ? (item < list.Count && item <= to) : (item >= 0 && item >= to); item += step)
            {
                result.Add(selector(list[item]));
            }
            return result;
        }
    }
}
