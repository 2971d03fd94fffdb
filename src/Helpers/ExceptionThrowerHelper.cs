using System;
using System.Collections.Generic;

namespace NETSquirrel.Helpers
{
    /// <summary>
    /// Helper-class that throws certain types of exceptions.
    /// </summary>
    internal static class ExceptionThrowerHelper
    {
        /// <summary>
        /// Throws an <see cref="T:ArgumentNullException"/> in case of an <see cref="T:Array"/>-variable set to null.
        /// </summary>
        /// <param name="name">
        /// The variable' name.
        /// </param>
        public static void ThrowArgumentNullException_Array(String name)
        {
            // The constructor takes the parameter name first and the message second, so ParamName
            // carries name. This method never returns normally, but the compiler does not know
            // that, so callers still need their own return path after the call.
            throw new ArgumentNullException(name, $"The array { name } can't be null.");
        }

        /// <summary>
        /// Throws an <see cref="T:ArgumentNullException"/> in case of a matrix-variable set to null.
        /// </summary>
        /// <param name="name">
        /// The variable' name.
        /// </param>
        public static void ThrowArgumentNullException_Matrix(String name)
        {
            throw new ArgumentNullException(name, $"The matrix { name } can't be null.");
        }

        /// <summary>
        /// Throws an <see cref="T:ArgumentNullException"/> in case of an <see cref="T:ICollection"/>-variable set to null.
        /// </summary>
        /// <param name="name">
        /// The variable' name.
        /// </param>
        public static void ThrowArgumentNullException_Collection(String name)
        {
            throw new ArgumentNullException(name, $"The collection { name } can't be null.");
        }

        /// <summary>
        /// Throws an <see cref="T:ArgumentNullException"/> in case of an <see cref="T:IDictionary"/>-variable set to null.
        /// </summary>
        /// <param name="name">
        /// The variable' name.
        /// </param>
        public static void ThrowArgumentNullException_Dictionary(String name)
        {
            throw new ArgumentNullException(name, $"The dictionary { name } can't be null.");
        }

        /// <summary>
        /// Throws an <see cref="T:ArgumentNullException"/> in case of a selector-variable set to null.
        /// </summary>
        /// <param name="name">
        /// The variable' name.
        /// </param>
        public static void ThrowArgumentNullException_Selector(String name)
        {
            throw new ArgumentNullException(name, $"The selector { name } can't be null.");
        }

        /// <summary>
        /// Throws an <see cref="T:ArgumentNullException"/> in case of a format-string set to null.
        /// </summary>
        /// <param name="name">
        /// The variable' name.
        /// </param>
        public static void ThrowArgumentNullException_FormatString(String name)
        {
            throw new ArgumentNullException(name, $"The format string { name } can't be null.");
        }

        /// <summary>
        /// Throws an <see cref="T:ArgumentNullException"/> in case of an object-variable set to null.
        /// </summary>
        /// <param name="name">
        /// The variable' name.
        /// </param>
        public static void ThrowArgumentNullException_Object(String name)
        {
            throw new ArgumentNullException(name, $"The object { name } can't be null.");
        }

        /// <summary>
        /// Throws an <see cref="T:ArgumentOutOfRangeException"/> in case of a negative items count.
        /// </summary>
        /// <param name="name">
        /// The variable' name.
        /// </param>
        public static void ThrowArgumentOutOfRangeException_NegativeCount(String name)
        {
            // ArgumentOutOfRangeException also takes the parameter name before the message. The
            // offending value itself is not recorded, only the name.
            throw new ArgumentOutOfRangeException(name, $"The items count { name } can't be less than zero.");
        }

        /// <summary>
        /// Throws an <see cref="T:ArgumentOutOfRangeException"/> in case of a low border being greater that a high border.
        /// </summary>
        /// <param name="name">
        /// The low border variable' name.
        /// </param>
        /// <param name="name2">
        /// The high border variable' name.
        /// </param>
        public static void ThrowArgumentOutOfRangeException_WrongRelationBetweenBorders(String name, String name2)
        {
            // Only the low border's name becomes ParamName. The high border's name appears only in
            // the message text.
            throw new ArgumentOutOfRangeException(name, $"The low border { name } can't be greater than the high border { name2 }.");
        }

        /// <summary>
        /// Throws an <see cref="T:ArgumentOutOfRangeException"/> in case of an index out of the items range.
        /// </summary>
        /// <param name="name">
        /// The variable' name.
        /// </param>
        public static void ThrowArgumentOutOfRangeException_WrongIndex(String name)
        {
            throw new ArgumentOutOfRangeException(name, $"The index { name } can't be less than zero or greater than all items count.");
        }
    }
}
