using System;
using System.Collections.Generic;

namespace NETSquirrel.Extensions
{
    /// <summary>
    /// A class contains a set of extension-methods opering within the sets of <see cref="KeyValuePair{TKey, TValue}"/> instances.
    /// </summary>
    public static class KeyValuePairExtensions
    {
        /// <summary>
        /// Converts a <see cref="KeyValuePair{TKey, TValue}"/> instance into a <see cref="ValueTuple{T1, T2}"/> with the first item being <see cref="KeyValuePair{TKey, TValue}.Key"/> and the second being <see cref="KeyValuePair{TKey, TValue}.Value"/>.
        /// </summary>
        /// <param name="pair">
        /// The <see cref="KeyValuePair{TKey, TValue}"/> instance.
        /// </param>
        /// <returns>
        /// <para>A tuple holding the key and the value of the pair.</para>
        /// </returns>
        public static ValueTuple<T, T1> ToTuple<T, T1>(this KeyValuePair<T, T1> pair)
        {
            // ValueTuple is a struct from System.ValueTuple, so the result can be deconstructed,
            // as in var (key, value) = pair.ToTuple().
            return new ValueTuple<T, T1>(pair.Key, pair.Value);
        }

        /// <summary>
        /// Writes the current <see cref="KeyValuePair{TKey, TValue}"/> to the console.
        /// </summary>
        /// <param name="pair">
        /// The <see cref="KeyValuePair{TKey, TValue}"/> instance.
        /// </param>
        /// <returns>
        /// The same <see cref="KeyValuePair{TKey, TValue}"/> instance.
        /// </returns>
        public static KeyValuePair<T, T1> Print<T, T1>(this KeyValuePair<T, T1> pair)
        {
            // Console.Write takes the pair as object, boxing it, and writes the pair's own text
            // form, [key, value], using each part's ToString.
            Console.Write(pair);
            return pair;
        }

        /// <summary>
        /// Writes the current <see cref="KeyValuePair{TKey, TValue}"/> with a trailing line to the console.
        /// </summary>
        /// <param name="pair">
        /// The <see cref="KeyValuePair{TKey, TValue}"/> instance.
        /// </param>
        /// <returns>
        /// The same <see cref="KeyValuePair{TKey, TValue}"/> instance.
        /// </returns>
        public static KeyValuePair<T, T1> PrintLine<T, T1>(this KeyValuePair<T, T1> pair)
        {
            Console.WriteLine(pair);
            return pair;
        }
    }
}
