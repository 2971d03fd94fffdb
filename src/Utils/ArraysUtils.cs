/*
 * Creates and fills arrays in three ways: from caller callbacks (index-based, recurrence-based, or
 * given the partly filled array), from a random source or one repeated value, and by prompting
 * once per element through statically imported per-type read helpers. Every public method first
 * checks count and its other arguments with statically imported throw helpers, then allocates
 * exactly count slots and fills them from index 0 upward. Each Read...Array comes as a
 * string-format form and as a Func<int, string> form, and both build one prompt per index just
 * before that element is read. The forms taking an ExceptionHandler call the matching plain form
 * inside a try, and on failure either rethrow or pass the exception to the handler and return an
 * array of default values.
 */
using System;
using System.Linq;
using NETSquirrel.Helpers;
using NETSquirrel.Extensions;

using static NETSquirrel.Helpers.RandomHelper;
using static NETSquirrel.Helpers.ExceptionThrowerHelper;
using static NETSquirrel.Extensions.RandomExtensions;
using static NETSquirrel.Utils.BaseTypesUtils;

namespace NETSquirrel.Utils
{
    /// <summary>
    /// Holds no fields of its own; the only outside state it touches is the random object used by
    /// the two random creators and whatever input source the read helpers consume.
    /// </summary>
    public static class ArraysUtils
    {
        /// <summary>
        /// Index-driven generator: slot i receives selector(i + firstIndex), so firstIndex shifts
        /// only the argument, never where the value is stored. Example: count 3, firstIndex 1,
        /// selector n =&gt; n * n gives [1, 4, 9].
        /// </summary>
        public static T[] GenerateArray<T>(int count, Func<int, T> selector, int firstIndex = 0)
        {
            // Validation runs before allocation, so a negative count goes to the shared helper
            // before new T[count] is reached.
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            // Without this check a null selector would fail only when count is above zero, because
            // the loop never calls it for an empty array.
            if (selector == null)
                ThrowArgumentNullException_Selector(nameof(selector));

            T[] resultArray = new T[count];
            for (int i = 0; i < resultArray.Length; i++)
                resultArray[i] = selector(i + firstIndex);
            return resultArray;
        }
        /// <summary>
        /// Recurrence generator: element 0 is first, and every later element is next applied to the
        /// element before it. Example: count 4, first 1, next x =&gt; x * 2 gives [1, 2, 4, 8].
        /// </summary>
        public static T[] GenerateArray<T>(int count, T first, Func<T, T> next)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            // Checked up front because next is never called when count is 0 or 1, so a null
            // delegate would otherwise pass unnoticed in those cases.
            if (next == null)
                ThrowArgumentNullException_Selector(nameof(next));

            T[] resultArray = new T[count];
            // With count 0 there is no slot 0 and first is dropped. With count 1 the result is
            // just [first].
            if (resultArray.Length > 0)
                resultArray[0] = first;
            // The loop starts at 1 and reads resultArray[i - 1], the value stored one step
            // earlier, so next runs exactly count - 1 times.
            for (int i = 1; i < resultArray.Length; i++)
                resultArray[i] = next(resultArray[i - 1]);
            return resultArray;
        }
        /// <summary>
        /// Following code fills array from beginning to end where each next selector's parameter array
        /// is equal to same array with element values and indexes been already assigned in this cycle.
        /// </summary>
        public static T[] GenerateArray<T>(int count, Func<T[], int, T> selector)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (selector == null)
                ThrowArgumentNullException_Selector(nameof(selector));

            T[] resultArray = new T[count];
            // At index i, slots 0 to i - 1 hold earlier results and slots i onward still hold
            // default(T). Writes the selector makes to slot i or later are overwritten as the loop
            // reaches them, while writes to earlier slots persist. Example: count 5, selector (a,
            // i) => i < 2 ? 1 : a[i - 1] + a[i - 2] gives [1, 1, 2, 3, 5].
            for (int i = 0; i < resultArray.Length; i++)
                resultArray[i] = selector(resultArray, i);
            return resultArray;
        }
        /// <summary>
        /// Each element comes from random.Next(low, high) on the random object brought in by the
        /// static imports. The bounds are passed through unchanged, so that call alone decides
        /// whether high itself can be produced.
        /// </summary>
        public static int[] CreateRandomIntArray(int count, int low = 0, int high = int.MaxValue)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            // Only low > high is rejected, so equal bounds pass through to the random call.
            if (low > high)
                ThrowArgumentOutOfRangeException_WrongRelationBetweenBorders(nameof(low), nameof(high));

            int[] intArray = new int[count];
            for (int i = 0; i < intArray.Length; i++)
                intArray[i] = random.Next(low, high);
            return intArray;
        }
        /// <summary>
        /// Same shape as the int version, but float bounds go to a Next overload that takes floats.
        /// The default range runs from 0 up to float.MaxValue.
        /// </summary>
        public static float[] CreateRandomFloatArray(int count, float low = 0.0f, float high = float.MaxValue)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (low > high)
                ThrowArgumentOutOfRangeException_WrongRelationBetweenBorders(nameof(low), nameof(high));

            float[] floatArray = new float[count];
            for (int i = 0; i < floatArray.Length; i++)
                floatArray[i] = random.Next(low, high);
            return floatArray;
        }
        /// <summary>
        /// Every slot receives the same value. For a reference type T that means count references
        /// to one object, so a change made through one element shows through all of them. A null
        /// value is accepted and gives an array of nulls, and count 0 gives an empty array.
        /// </summary>
        public static T[] CreateFilledArray<T>(int count, T value)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));

            T[] typeArray = new T[count];
            for (int i = 0; i < typeArray.Length; i++)
                typeArray[i] = value;
            return typeArray;
        }
        /// <summary>
        /// Interactive reader: for each index i from 0 it formats promptFormat with i, passes the
        /// text to ReadBool and stores the answer in slot i. With the default format and count 2,
        /// the prompts are "item 0:" then "item 1:".
        /// </summary>
        public static bool[] ReadBoolArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            // A null format would otherwise fail only inside string.Format once the loop starts,
            // and not at all when count is 0.
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            bool[] boolArray = new bool[count];
            // Elements are read strictly in index order. An exception from ReadBool or
            // string.Format leaves the loop, and the partly filled array is lost because it is
            // returned only after the last element. A placeholder beyond {0}, such as "{1}", makes
            // string.Format throw FormatException.
            for (int i = 0; i < count; i++)
                boolArray[i] = ReadBool(string.Format(promptFormat, i));
            return boolArray;
        }
        /// <summary>
        /// Per-index prompt form: promptFormat(i) yields a format string that is then formatted
        /// with i again. The returned text may therefore use {0}, and any literal braces in it must
        /// be doubled. Example: i =&gt; i == 0 ? "first {0}:" : "next {0}:" gives "first 0:" then
        /// "next 1:".
        /// </summary>
        public static bool[] ReadBoolArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            bool[] boolArray = new bool[count];
            // If promptFormat(i) returns null, string.Format rejects it with ArgumentNullException
            // at that index, after the earlier elements have already been read.
            for (int i = 0; i < count; i++)
                boolArray[i] = ReadBool(string.Format(promptFormat(i), i));
            return boolArray;
        }
        /// <summary>
        /// Byte counterpart of the bool reader: one ReadByte call per index, with the prompt
        /// formatted from i. Any limit on accepted input belongs to ReadByte, not to this loop.
        /// </summary>
        public static byte[] ReadByteArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));
            
            byte[] byteArray = new byte[count];
            // The loop bound is count rather than byteArray.Length; the two are equal because the
            // array was just created with count slots.
            for (int i = 0; i < count; i++)
                byteArray[i] = ReadByte(string.Format(promptFormat, i));
            return byteArray;
        }
        /// <summary>
        /// The callback runs once per index, just before that element's prompt is formatted, so it
        /// can vary the text by position.
        /// </summary>
        public static byte[] ReadByteArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));
            
            byte[] byteArray = new byte[count];
            for (int i = 0; i < count; i++)
                byteArray[i] = ReadByte(string.Format(promptFormat(i), i));
            return byteArray;
        }
        /// <summary>
        /// Signed-byte reader. Only the read helper differs from the byte version, so how
        /// out-of-range input is treated is decided by ReadSByte.
        /// </summary>
        public static sbyte[] ReadSByteArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            sbyte[] sbyteArray = new sbyte[count];
            for (int i = 0; i < count; i++)
                sbyteArray[i] = ReadSByte(string.Format(promptFormat, i));
            return sbyteArray;
        }
        /// <summary>
        /// The callback's text is used as a format, so a returned prompt "b[{0}]" becomes "b[3]"
        /// for index 3.
        /// </summary>
        public static sbyte[] ReadSByteArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            sbyte[] sbyteArray = new sbyte[count];
            for (int i = 0; i < count; i++)
                sbyteArray[i] = ReadSByte(string.Format(promptFormat(i), i));
            return sbyteArray;
        }
        /// <summary>
        /// Char reader: each prompt yields one char from ReadChar, stored at the index the prompt
        /// was formatted with.
        /// </summary>
        public static char[] ReadCharArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            char[] charArray = new char[count];
            for (int i = 0; i < count; i++)
                charArray[i] = ReadChar(string.Format(promptFormat, i));
            return charArray;
        }
        /// <summary>
        /// Both checks run before allocation, so a null callback is reported even when count is 0
        /// and no prompt would ever be built.
        /// </summary>
        public static char[] ReadCharArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            char[] charArray = new char[count];
            for (int i = 0; i < count; i++)
                charArray[i] = ReadChar(string.Format(promptFormat(i), i));
            return charArray;
        }
        /// <summary>
        /// Decimal reader. Prompting and reading alternate: the prompt for index i is built only
        /// after element i - 1 has been stored.
        /// </summary>
        public static decimal[] ReadDecimalArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            decimal[] decimalArray = new decimal[count];
            for (int i = 0; i < count; i++)
                decimalArray[i] = ReadDecimal(string.Format(promptFormat, i));
            return decimalArray;
        }
        /// <summary>
        /// With count 0 the callback is never invoked and an empty decimal array is returned.
        /// </summary>
        public static decimal[] ReadDecimalArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            decimal[] decimalArray = new decimal[count];
            for (int i = 0; i < count; i++)
                decimalArray[i] = ReadDecimal(string.Format(promptFormat(i), i));
            return decimalArray;
        }
        /// <summary>
        /// Double reader following the same validate, allocate and prompt-per-index sequence as the
        /// other typed readers.
        /// </summary>
        public static double[] ReadDoubleArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            double[] doubleArray = new double[count];
            for (int i = 0; i < count; i++)
                doubleArray[i] = ReadDouble(string.Format(promptFormat, i));
            return doubleArray;
        }
        /// <summary>
        /// promptFormat(i) and string.Format both run before ReadDouble for that index, so an
        /// exception from the callback stops the loop before anything is read at that position.
        /// </summary>
        public static double[] ReadDoubleArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            double[] doubleArray = new double[count];
            for (int i = 0; i < count; i++)
                doubleArray[i] = ReadDouble(string.Format(promptFormat(i), i));
            return doubleArray;
        }
        /// <summary>
        /// Float reader; unread slots never escape, because the array is returned only after all
        /// count reads succeed.
        /// </summary>
        public static float[] ReadFloatArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            float[] floatArray = new float[count];
            for (int i = 0; i < count; i++)
                floatArray[i] = ReadFloat(string.Format(promptFormat, i));
            return floatArray;
        }
        /// <summary>
        /// The same i is passed to the callback and used as the format argument, so the callback's
        /// choice of text and the number shown always match the slot being filled.
        /// </summary>
        public static float[] ReadFloatArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            float[] floatArray = new float[count];
            for (int i = 0; i < count; i++)
                floatArray[i] = ReadFloat(string.Format(promptFormat(i), i));
            return floatArray;
        }
        /// <summary>
        /// Int reader using the default zero-based "item {0}:" prompt; callers who want one-based
        /// labels can use the callback form and shift the number inside their own text.
        /// </summary>
        public static int[] ReadIntArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            int[] intArray = new int[count];
            for (int i = 0; i < count; i++)
                intArray[i] = ReadInt(string.Format(promptFormat, i));
            return intArray;
        }
        /// <summary>
        /// Each int answer is stored at index i in the order the prompts were shown.
        /// </summary>
        public static int[] ReadIntArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            int[] intArray = new int[count];
            for (int i = 0; i < count; i++)
                intArray[i] = ReadInt(string.Format(promptFormat(i), i));
            return intArray;
        }
        /// <summary>
        /// Unsigned int reader; rejecting negative input, if it happens, is up to ReadUInt.
        /// </summary>
        public static uint[] ReadUIntArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            uint[] uintArray = new uint[count];
            for (int i = 0; i < count; i++)
                uintArray[i] = ReadUInt(string.Format(promptFormat, i));
            return uintArray;
        }
        /// <summary>
        /// A callback that throws for some index ends the read at that point, with no partial array
        /// returned.
        /// </summary>
        public static uint[] ReadUIntArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            uint[] uintArray = new uint[count];
            for (int i = 0; i < count; i++)
                uintArray[i] = ReadUInt(string.Format(promptFormat(i), i));
            return uintArray;
        }
        /// <summary>
        /// Long reader built the same way: count prompts, count reads, one array returned at the
        /// end.
        /// </summary>
        public static long[] ReadLongArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            long[] longArray = new long[count];
            for (int i = 0; i < count; i++)
                longArray[i] = ReadLong(string.Format(promptFormat, i));
            return longArray;
        }
        /// <summary>
        /// The format string from the callback is rebuilt for every index, so the callback may
        /// return a different text each time.
        /// </summary>
        public static long[] ReadLongArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            long[] longArray = new long[count];
            for (int i = 0; i < count; i++)
                longArray[i] = ReadLong(string.Format(promptFormat(i), i));
            return longArray;
        }
        /// <summary>
        /// Unsigned long reader; the result has exactly count elements.
        /// </summary>
        public static ulong[] ReadULongArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            ulong[] ulongArray = new ulong[count];
            for (int i = 0; i < count; i++)
                ulongArray[i] = ReadULong(string.Format(promptFormat, i));
            return ulongArray;
        }
        /// <summary>
        /// As in the other callback forms, a returned format with "{1}" or unbalanced braces throws
        /// FormatException at that index.
        /// </summary>
        public static ulong[] ReadULongArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            ulong[] ulongArray = new ulong[count];
            for (int i = 0; i < count; i++)
                ulongArray[i] = ReadULong(string.Format(promptFormat(i), i));
            return ulongArray;
        }
        /// <summary>
        /// Short reader; values come from ReadShort, one per prompt.
        /// </summary>
        public static short[] ReadShortArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            short[] shortArray = new short[count];
            for (int i = 0; i < count; i++)
                shortArray[i] = ReadShort(string.Format(promptFormat, i));
            return shortArray;
        }
        /// <summary>
        /// Callback form of the short reader.
        /// </summary>
        public static short[] ReadShortArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            short[] shortArray = new short[count];
            for (int i = 0; i < count; i++)
                shortArray[i] = ReadShort(string.Format(promptFormat(i), i));
            return shortArray;
        }
        /// <summary>
        /// Unsigned short reader with the default prompt format.
        /// </summary>
        public static ushort[] ReadUShortArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            ushort[] ushortArray = new ushort[count];
            for (int i = 0; i < count; i++)
                ushortArray[i] = ReadUShort(string.Format(promptFormat, i));
            return ushortArray;
        }
        /// <summary>
        /// Callback form of the unsigned short reader.
        /// </summary>
        public static ushort[] ReadUShortArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            ushort[] ushortArray = new ushort[count];
            for (int i = 0; i < count; i++)
                ushortArray[i] = ReadUShort(string.Format(promptFormat(i), i));
            return ushortArray;
        }
        /// <summary>
        /// String reader: each slot receives whatever ReadString returns for its prompt.
        /// </summary>
        public static string[] ReadStringArray(int count, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            string[] stringArray = new string[count];
            for (int i = 0; i < count; i++)
                stringArray[i] = ReadString(string.Format(promptFormat, i));
            return stringArray;
        }
        /// <summary>
        /// Callback form of the string reader, ending the plain readers.
        /// </summary>
        public static string[] ReadStringArray(int count, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            string[] stringArray = new string[count];
            for (int i = 0; i < count; i++)
                stringArray[i] = ReadString(string.Format(promptFormat(i), i));
            return stringArray;
        }
        /// <summary>
        /// Failure-tolerant reader: validates here, then runs the plain ReadBoolArray inside a try.
        /// On an exception, a null handler rethrows it with its stack intact through throw;.
        /// Otherwise handler receives the exception and the method returns the array allocated
        /// below.
        /// </summary>
        public static bool[] ReadBoolArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            // These checks sit outside the try, so whatever the helpers raise for a bad count or
            // null format never reaches handler. The plain overload then repeats the same checks.
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Allocated in advance so that a handled failure still returns count elements; it is
            // replaced only when the inner read completes. Example: count 3 and the third read
            // fails; the two values already entered are lost and the result is [false, false,
            // false].
            bool[] result = new bool[count];
            try
            {
                result = ReadBoolArray(count, promptFormat);
            }
            catch (Exception e)
            {
                // Testing handler only after catching means a null handler changes nothing on
                // success and restores normal propagation on failure.
                if (handler == null) throw;
                // If handler itself throws, that exception leaves the method in place of the
                // original one.
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Same try-and-handle shape with the per-index callback. Exceptions thrown by the callback
        /// also land in the catch, because it runs inside the inner call.
        /// </summary>
        public static bool[] ReadBoolArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            bool[] result = new bool[count];
            try
            {
                result = ReadBoolArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Byte version: a handled failure yields count zero bytes, never a mix of entered and
        /// default values.
        /// </summary>
        public static byte[] ReadByteArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            byte[] result = new byte[count];
            try
            {
                result = ReadByteArray(count, promptFormat);
            }
            catch (Exception e)
            {
                // catch (Exception) also traps FormatException from a malformed promptFormat, so a
                // format mistake reaches handler the same way as bad input.
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback byte version; the inner call receives the same count and callback after they
        /// pass the checks here.
        /// </summary>
        public static byte[] ReadByteArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            byte[] result = new byte[count];
            try
            {
                result = ReadByteArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// The array returned is always new to this call: on success it is the inner method's
        /// array, and on a handled failure it is the one allocated here.
        /// </summary>
        public static sbyte[] ReadSByteArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            sbyte[] result = new sbyte[count];
            try
            {
                result = ReadSByteArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback signed-byte version with the same rethrow-or-handle choice.
        /// </summary>
        public static sbyte[] ReadSByteArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            sbyte[] result = new sbyte[count];
            try
            {
                result = ReadSByteArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Decimal version: on a handled failure every element is 0m.
        /// </summary>
        public static decimal[] ReadDecimalArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            decimal[] result = new decimal[count];
            try
            {
                result = ReadDecimalArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback decimal version; exceptions from the callback and from ReadDecimal are treated
        /// alike.
        /// </summary>
        public static decimal[] ReadDecimalArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            decimal[] result = new decimal[count];
            try
            {
                result = ReadDecimalArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Double version. After a handled failure the zeros look exactly like entered zeros, so
        /// handler being called is the caller's only sign that input failed.
        /// </summary>
        public static double[] ReadDoubleArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            double[] result = new double[count];
            try
            {
                result = ReadDoubleArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback double version of the same pattern.
        /// </summary>
        public static double[] ReadDoubleArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            double[] result = new double[count];
            try
            {
                result = ReadDoubleArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Float version: handler runs once per call at most, because the first exception ends the
        /// inner loop.
        /// </summary>
        public static float[] ReadFloatArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            float[] result = new float[count];
            try
            {
                result = ReadFloatArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback float version.
        /// </summary>
        public static float[] ReadFloatArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            float[] result = new float[count];
            try
            {
                result = ReadFloatArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Int version. With count 0 the inner read performs no prompts, returns an empty array,
        /// and handler is never called.
        /// </summary>
        public static int[] ReadIntArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            int[] result = new int[count];
            try
            {
                result = ReadIntArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback int version with the same fallback to a zero-filled array.
        /// </summary>
        public static int[] ReadIntArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            int[] result = new int[count];
            try
            {
                result = ReadIntArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Unsigned int version; the fallback array holds count zeros.
        /// </summary>
        public static uint[] ReadUIntArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            uint[] result = new uint[count];
            try
            {
                result = ReadUIntArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback unsigned int version.
        /// </summary>
        public static uint[] ReadUIntArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            uint[] result = new uint[count];
            try
            {
                result = ReadUIntArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Long version, following the same validate, try and handle order.
        /// </summary>
        public static long[] ReadLongArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            long[] result = new long[count];
            try
            {
                result = ReadLongArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback long version.
        /// </summary>
        public static long[] ReadLongArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            long[] result = new long[count];
            try
            {
                result = ReadLongArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Unsigned long version; a null handler makes it behave like the plain reader apart from
        /// the repeated checks.
        /// </summary>
        public static ulong[] ReadULongArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            ulong[] result = new ulong[count];
            try
            {
                result = ReadULongArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback unsigned long version.
        /// </summary>
        public static ulong[] ReadULongArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            ulong[] result = new ulong[count];
            try
            {
                result = ReadULongArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Short version: the result length is count on both success and handled failure.
        /// </summary>
        public static short[] ReadShortArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            short[] result = new short[count];
            try
            {
                result = ReadShortArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback short version.
        /// </summary>
        public static short[] ReadShortArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            short[] result = new short[count];
            try
            {
                result = ReadShortArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Unsigned short version of the rethrow-or-handle wrapper.
        /// </summary>
        public static ushort[] ReadUShortArray(int count, ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            ushort[] result = new ushort[count];
            try
            {
                result = ReadUShortArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
        /// <summary>
        /// Callback unsigned short version, the last of the handler-taking readers.
        /// </summary>
        public static ushort[] ReadUShortArray(int count, ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (count < 0)
                ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
            if (promptFormat == null)
                ThrowArgumentNullException_FormatString(nameof(promptFormat));

            ushort[] result = new ushort[count];
            try
            {
                result = ReadUShortArray(count, promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;
                handler(e);
            }
            return result;
        }
    }
}
