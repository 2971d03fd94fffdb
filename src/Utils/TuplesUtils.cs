/*
 * Builds two- and three-element tuples of primitive values from user input, and also produces
 * random int and float tuples. Each reader formats one prompt per element index and passes it to
 * the matching single-value reader in BaseTypesUtils, reading the elements in index order 0, 1, 2.
 * A prompt comes either from a composite format string filled with the index, or from a function
 * of the index whose result is itself formatted with that index. The overloads that take an
 * ExceptionHandler call the plain readers inside a try block, then either rethrow or pass the
 * exception to the handler and return a default tuple. The random methods draw from the imported
 * random member, and the class keeps no state of its own.
 */
using System;
using BaseTypesUtils = NETSquirrel.Utils.BaseTypesUtils;
using static NETSquirrel.Helpers.RandomHelper;
using NETSquirrel.Extensions;

namespace NETSquirrel.Utils
{
    /// <summary>
    /// <para>
    /// Provides base functional presets for Tuples.
    /// :: READ METHODS
    /// :: CREATE RANDOM VALUES METHODS
    /// :: UTILS METHODS
    /// <para>
    /// WALL OF CONTENTS:
    /// <list type="bullet">
    /// <item>
    /// <description>
    /// Provides Read methods for getting tuples from console.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Provides methods for getting random tuples.
    /// <para>
    /// To use it, specify one or another standard format.
    /// Default format point will be id of element: 
    /// <para>
    /// "item 0:".
    /// <para>
    /// If you will specify "element {0}:" as format, your prompt will be 
    /// <para>
    /// "element 0:"
    /// </para>
    /// In handler version you can specify ExceptionHandler as in example below:
    /// </para>
    /// <example>
    /// ReadBoolTuple2(exception => Console.WriteLine("standard console results:" + exception));
    /// </example>
    /// <para>
    /// You also can specify custom format. For it use akin method but with Func.
    /// </para>
    /// <example>
    /// ReadBoolTuple2(exception => Console.WriteLine("standard console results:" + exception), (index) => "id_" + index.ToString());
    /// </example>
    /// </para>
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Provides methods for utils.
    /// </description>
    /// </item>
    /// </list>
    /// </para>
    /// </para> 
    /// </summary>
    public static class TuplesUtils
    {
        #region READ_METHODS
        /// <summary>
        /// <para>
        /// Reads tuple with 2 values of bool type</para>
        /// </summary>
        public static (bool, bool) ReadBoolTuple2(string promptFormat = "item {0}:")
        {
            // A null format is caught here, before string.Format could receive it, and is handed
            // to the shared helper together with the parameter name.
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Tuple elements are evaluated left to right, so the prompt for index 0 is formatted
            // and read before index 1. With the default format, index 0 gives "item 0:" and index
            // 1 gives "item 1:". A format containing {1} or higher throws FormatException, because
            // only one argument is supplied.
            return (BaseTypesUtils.ReadBool(string.Format(promptFormat, 0)), BaseTypesUtils.ReadBool(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Each prompt is built by calling the function with the index and then using its result as
        /// a composite format with that same index as the argument. For index =&gt; "id_" + index,
        /// index 0 yields "id_0", which has no placeholders and passes through unchanged; a result
        /// such as "n{0}" becomes "n0". Literal braces in the result must be doubled, or
        /// string.Format throws FormatException.
        /// </summary>
        public static (bool, bool) ReadBoolTuple2(Func<int, string> promptFormat)
        {
            // Only the function itself is checked here. If the function returns a null string,
            // that null reaches string.Format, which throws ArgumentNullException.
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // The function is called once per element, just before that element's prompt is
            // formatted. So the call for index 0 and its read both finish before the function is
            // called for index 1.
            return (BaseTypesUtils.ReadBool(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadBool(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three-element variant using the same formatting, reading indices 0, 1 and 2 in that
        /// order. The tuple is built only after all three reads return, so a failure on any element
        /// discards the values already read.
        /// </summary>
        public static (bool, bool, bool) ReadBoolTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // With the default format the three prompts are "item 0:", "item 1:" and "item 2:",
            // each shown only after the previous read has returned.
            return (BaseTypesUtils.ReadBool(string.Format(promptFormat, 0)), BaseTypesUtils.ReadBool(string.Format(promptFormat, 1)), BaseTypesUtils.ReadBool(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// The prompt function is called for indices 0, 1 and 2, and each result is formatted with
        /// its own index. A function that ignores its argument and returns fixed text such as
        /// "value:" gives three identical prompts.
        /// </summary>
        public static (bool, bool, bool) ReadBoolTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Function call, formatting and read happen in sequence for each element. An exception
            // from the function for index 2 is raised after the first two values have already been
            // read, and those values are lost.
            return (BaseTypesUtils.ReadBool(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadBool(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadBool(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is a byte, holding 0 to 255. Parsing and range handling for that type are
        /// left to BaseTypesUtils.ReadByte, and any exception it raises propagates out of this
        /// method without a tuple.
        /// </summary>
        public static (byte, byte) ReadByteTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Two separate ReadByte calls, each with its own formatted prompt; no value is shared
            // between them.
            return (BaseTypesUtils.ReadByte(string.Format(promptFormat, 0)), BaseTypesUtils.ReadByte(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Byte pair with function-built prompts. Because the function result passes through
        /// string.Format with the index, a {0} in it is replaced by 0 or 1.
        /// </summary>
        public static (byte, byte) ReadByteTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Here index 0 is passed twice: once to the function and once as the format argument.
            // The same happens with 1 for the second element.
            return (BaseTypesUtils.ReadByte(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadByte(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Reads three bytes in index order, showing one prompt per element.
        /// </summary>
        public static (byte, byte, byte) ReadByteTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // The tuple literal is filled left to right, so Item1 holds the answer to the index 0
            // prompt and Item3 the answer to the index 2 prompt.
            return (BaseTypesUtils.ReadByte(string.Format(promptFormat, 0)), BaseTypesUtils.ReadByte(string.Format(promptFormat, 1)), BaseTypesUtils.ReadByte(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Function-prompt version of the three-byte reader. The function runs three times, and
        /// each call is interleaved with the read that follows it.
        /// </summary>
        public static (byte, byte, byte) ReadByteTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // A FormatException from a malformed function result for any index stops the whole
            // read, and no partial tuple is returned.
            return (BaseTypesUtils.ReadByte(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadByte(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadByte(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Signed-byte pair, with each element in the range -128 to 127. Validation of that range
        /// belongs to BaseTypesUtils.ReadSByte.
        /// </summary>
        public static (sbyte, sbyte) ReadSByteTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Prompt 0 is formatted and read first, then prompt 1, in line with the left-to-right
            // evaluation of the tuple.
            return (BaseTypesUtils.ReadSByte(string.Format(promptFormat, 0)), BaseTypesUtils.ReadSByte(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Signed-byte pair whose prompts come from the function, each result formatted with the
        /// index it was produced for.
        /// </summary>
        public static (sbyte, sbyte) ReadSByteTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadSByte(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadSByte(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three signed bytes read in index order with the format string; a null format is stopped
        /// before the first prompt.
        /// </summary>
        public static (sbyte, sbyte, sbyte) ReadSByteTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadSByte(string.Format(promptFormat, 0)), BaseTypesUtils.ReadSByte(string.Format(promptFormat, 1)), BaseTypesUtils.ReadSByte(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three signed bytes with function-built prompts. The function is invoked only for indices
        /// 0, 1 and 2, never beyond.
        /// </summary>
        public static (sbyte, sbyte, sbyte) ReadSByteTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadSByte(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadSByte(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadSByte(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element comes from BaseTypesUtils.ReadChar. The prompt for the second character
        /// appears only after the first read has returned.
        /// </summary>
        public static (char, char) ReadCharTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Both characters use the same format string; only the index argument differs between
            // the two calls.
            return (BaseTypesUtils.ReadChar(string.Format(promptFormat, 0)), BaseTypesUtils.ReadChar(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Character pair with function-built prompts. Whatever the function returns is treated as
        /// a format, so a single unmatched brace in it makes string.Format throw.
        /// </summary>
        public static (char, char) ReadCharTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadChar(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadChar(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three characters read one after another, in index order, with the format string.
        /// </summary>
        public static (char, char, char) ReadCharTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadChar(string.Format(promptFormat, 0)), BaseTypesUtils.ReadChar(string.Format(promptFormat, 1)), BaseTypesUtils.ReadChar(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three characters with prompts from the function, which is called for index 0, then 1,
        /// then 2.
        /// </summary>
        public static (char, char, char) ReadCharTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadChar(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadChar(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadChar(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is a decimal produced by BaseTypesUtils.ReadDecimal. How text is parsed,
        /// including culture handling, is decided there and not in this method.
        /// </summary>
        public static (decimal, decimal) ReadDecimalTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Elements are read in order 0 then 1. The first decimal is held only on the
            // evaluation stack until the second read returns, and is lost if that read throws.
            return (BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 0)), BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Decimal pair with function-built prompts, formatted with the index in the same way as
        /// the other function overloads.
        /// </summary>
        public static (decimal, decimal) ReadDecimalTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadDecimal(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadDecimal(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three decimals read in index order with the format string.
        /// </summary>
        public static (decimal, decimal, decimal) ReadDecimalTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 0)), BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 1)), BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three decimals with prompts from the function; a null function is rejected before any
        /// call to it.
        /// </summary>
        public static (decimal, decimal, decimal) ReadDecimalTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadDecimal(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadDecimal(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadDecimal(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is a double from BaseTypesUtils.ReadDouble. Acceptance of special values is
        /// decided by that reader, not here.
        /// </summary>
        public static (double, double) ReadDoubleTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // The two prompts differ only in the index substituted into the format: "item 0:" and
            // then "item 1:" by default.
            return (BaseTypesUtils.ReadDouble(string.Format(promptFormat, 0)), BaseTypesUtils.ReadDouble(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Double pair with function-built prompts; the index is passed both to the function and to
        /// string.Format.
        /// </summary>
        public static (double, double) ReadDoubleTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadDouble(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadDouble(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three doubles read in index order with the format string.
        /// </summary>
        public static (double, double, double) ReadDoubleTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadDouble(string.Format(promptFormat, 0)), BaseTypesUtils.ReadDouble(string.Format(promptFormat, 1)), BaseTypesUtils.ReadDouble(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three doubles with function-built prompts, each built right before its own read.
        /// </summary>
        public static (double, double, double) ReadDoubleTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadDouble(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadDouble(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadDouble(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is a float from BaseTypesUtils.ReadFloat; precision and parsing are handled
        /// by that reader.
        /// </summary>
        public static (float, float) ReadFloatTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Two ReadFloat calls run in sequence, and the first result becomes Item1.
            return (BaseTypesUtils.ReadFloat(string.Format(promptFormat, 0)), BaseTypesUtils.ReadFloat(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Float pair with prompts from the function, formatted with the element index.
        /// </summary>
        public static (float, float) ReadFloatTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadFloat(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadFloat(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three floats read in index order with the format string.
        /// </summary>
        public static (float, float, float) ReadFloatTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadFloat(string.Format(promptFormat, 0)), BaseTypesUtils.ReadFloat(string.Format(promptFormat, 1)), BaseTypesUtils.ReadFloat(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three floats with function-built prompts; an exception from the function for any index
        /// ends the read.
        /// </summary>
        public static (float, float, float) ReadFloatTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadFloat(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadFloat(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadFloat(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is an int from BaseTypesUtils.ReadInt; overflow and non-numeric input are
        /// that reader's concern.
        /// </summary>
        public static (int, int) ReadIntTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // With the format "n{0}=", the prompts are "n0=" and then "n1=".
            return (BaseTypesUtils.ReadInt(string.Format(promptFormat, 0)), BaseTypesUtils.ReadInt(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Int pair with function-built prompts; the result of the function for index 1 is
        /// formatted with 1.
        /// </summary>
        public static (int, int) ReadIntTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadInt(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadInt(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three ints read in index order with the format string.
        /// </summary>
        public static (int, int, int) ReadIntTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadInt(string.Format(promptFormat, 0)), BaseTypesUtils.ReadInt(string.Format(promptFormat, 1)), BaseTypesUtils.ReadInt(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three ints with prompts from the function, called once for each index.
        /// </summary>
        public static (int, int, int) ReadIntTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadInt(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadInt(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadInt(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is a uint, holding 0 to 4294967295. Handling of negative or oversized input
        /// is left to BaseTypesUtils.ReadUInt.
        /// </summary>
        public static (uint, uint) ReadUIntTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // The second ReadUInt call starts only after the first has returned a value.
            return (BaseTypesUtils.ReadUInt(string.Format(promptFormat, 0)), BaseTypesUtils.ReadUInt(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Uint pair with function-built prompts.
        /// </summary>
        public static (uint, uint) ReadUIntTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadUInt(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadUInt(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three uints read in index order with the format string.
        /// </summary>
        public static (uint, uint, uint) ReadUIntTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadUInt(string.Format(promptFormat, 0)), BaseTypesUtils.ReadUInt(string.Format(promptFormat, 1)), BaseTypesUtils.ReadUInt(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three uints with function-built prompts, interleaved one to one with the reads.
        /// </summary>
        public static (uint, uint, uint) ReadUIntTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadUInt(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadUInt(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadUInt(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is a long from BaseTypesUtils.ReadLong, prompted for in index order.
        /// </summary>
        public static (long, long) ReadLongTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // The same format string is reused for both elements, with indices 0 and 1.
            return (BaseTypesUtils.ReadLong(string.Format(promptFormat, 0)), BaseTypesUtils.ReadLong(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Long pair with function-built prompts.
        /// </summary>
        public static (long, long) ReadLongTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadLong(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadLong(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three longs read in index order with the format string.
        /// </summary>
        public static (long, long, long) ReadLongTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadLong(string.Format(promptFormat, 0)), BaseTypesUtils.ReadLong(string.Format(promptFormat, 1)), BaseTypesUtils.ReadLong(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three longs with prompts from the function; each function result must be a valid
        /// composite format.
        /// </summary>
        public static (long, long, long) ReadLongTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadLong(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadLong(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadLong(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is a ulong, holding 0 to 18446744073709551615. Parsing is left to
        /// BaseTypesUtils.ReadULong.
        /// </summary>
        public static (ulong, ulong) ReadULongTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // The elements are read in order 0 then 1, and Item1 holds the first answer.
            return (BaseTypesUtils.ReadULong(string.Format(promptFormat, 0)), BaseTypesUtils.ReadULong(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Ulong pair with function-built prompts.
        /// </summary>
        public static (ulong, ulong) ReadULongTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadULong(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadULong(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three ulongs read in index order with the format string.
        /// </summary>
        public static (ulong, ulong, ulong) ReadULongTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadULong(string.Format(promptFormat, 0)), BaseTypesUtils.ReadULong(string.Format(promptFormat, 1)), BaseTypesUtils.ReadULong(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three ulongs with function-built prompts, each formatted with its own index.
        /// </summary>
        public static (ulong, ulong, ulong) ReadULongTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadULong(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadULong(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadULong(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is a short, holding -32768 to 32767. Range checks are left to
        /// BaseTypesUtils.ReadShort.
        /// </summary>
        public static (short, short) ReadShortTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Two ReadShort calls in sequence, with prompts for index 0 and then index 1.
            return (BaseTypesUtils.ReadShort(string.Format(promptFormat, 0)), BaseTypesUtils.ReadShort(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Short pair with function-built prompts.
        /// </summary>
        public static (short, short) ReadShortTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadShort(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadShort(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three shorts read in index order with the format string.
        /// </summary>
        public static (short, short, short) ReadShortTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadShort(string.Format(promptFormat, 0)), BaseTypesUtils.ReadShort(string.Format(promptFormat, 1)), BaseTypesUtils.ReadShort(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three shorts with prompts from the function.
        /// </summary>
        public static (short, short, short) ReadShortTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadShort(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadShort(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadShort(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Each element is a ushort, holding 0 to 65535. Input handling is left to
        /// BaseTypesUtils.ReadUShort.
        /// </summary>
        public static (ushort, ushort) ReadUShortTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Prompt 0 and its read complete before prompt 1 is formatted.
            return (BaseTypesUtils.ReadUShort(string.Format(promptFormat, 0)), BaseTypesUtils.ReadUShort(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// Ushort pair with function-built prompts.
        /// </summary>
        public static (ushort, ushort) ReadUShortTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadUShort(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadUShort(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three ushorts read in index order with the format string.
        /// </summary>
        public static (ushort, ushort, ushort) ReadUShortTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadUShort(string.Format(promptFormat, 0)), BaseTypesUtils.ReadUShort(string.Format(promptFormat, 1)), BaseTypesUtils.ReadUShort(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three ushorts with function-built prompts.
        /// </summary>
        public static (ushort, ushort, ushort) ReadUShortTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadUShort(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadUShort(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadUShort(string.Format(promptFormat(2), 2)));
        }

        /// <summary>
        /// Strings are reference types, so whatever BaseTypesUtils.ReadString returns is stored in
        /// the tuple as is; this method applies no further checks.
        /// </summary>
        public static (string, string) ReadStringTuple2(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // Both strings are read in order, and Item1 holds the answer to the index 0 prompt.
            return (BaseTypesUtils.ReadString(string.Format(promptFormat, 0)), BaseTypesUtils.ReadString(string.Format(promptFormat, 1)));
        }

        /// <summary>
        /// String pair with function-built prompts; braces inside the function result are still
        /// interpreted by string.Format.
        /// </summary>
        public static (string, string) ReadStringTuple2(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadString(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadString(string.Format(promptFormat(1), 1)));
        }

        /// <summary>
        /// Three strings read in index order with the format string.
        /// </summary>
        public static (string, string, string) ReadStringTuple3(string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            return (BaseTypesUtils.ReadString(string.Format(promptFormat, 0)), BaseTypesUtils.ReadString(string.Format(promptFormat, 1)), BaseTypesUtils.ReadString(string.Format(promptFormat, 2)));
        }

        /// <summary>
        /// Three strings with function-built prompts.
        /// </summary>
        public static (string, string, string) ReadStringTuple3(Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            // The function is called for index 2 only after the first two strings have been read.
            return (BaseTypesUtils.ReadString(string.Format(promptFormat(0), 0)), BaseTypesUtils.ReadString(string.Format(promptFormat(1), 1)), BaseTypesUtils.ReadString(string.Format(promptFormat(2), 2)));
        }
        #endregion


        #region RANDOM_VALUES_METHODS
        #region INT_TYPE
        /// <summary>
        /// Each element comes from a separate random.Next(low, high) call with the same bounds. The
        /// elements are drawn independently, and nothing here keeps them distinct or ordered. The
        /// default bounds are 0 and int.MaxValue.
        /// </summary>
        public static (int, int) CreateRandomIntTuple2(int low = 0, int high = int.MaxValue)
        {
            // Left-to-right evaluation puts the first draw in Item1 and the second in Item2.
            return (random.Next(low, high), random.Next(low, high));
        }

        /// <summary>
        /// Three independent int draws sharing the same low and high bounds.
        /// </summary>
        public static (int, int, int) CreateRandomIntTuple3(int low = 0, int high = int.MaxValue)
        {
            // Three calls advance the shared random source three times, in element order.
            return (random.Next(low, high), random.Next(low, high), random.Next(low, high));
        }
        #endregion

        #region FLOAT_TYPE
        /// <summary>
        /// Because low and high are float here, the float form of random.Next is selected. The
        /// default range runs from 0 to float.MaxValue.
        /// </summary>
        public static (float, float) CreateRandomFloatTuple2(float low = 0f, float high = float.MaxValue)
        {
            // Two float draws with identical bounds; the first lands in Item1.
            return (random.Next(low, high), random.Next(low, high));
        }

        /// <summary>
        /// Three independent float draws sharing the bounds, filled in element order.
        /// </summary>
        public static (float, float, float) CreateRandomFloatTuple3(float low = 0f, float high = float.MaxValue)
        {
            return (random.Next(low, high), random.Next(low, high), random.Next(low, high));
        }
        #endregion
        #endregion

        #region UTIL
        /// <summary>
        /// Wraps the string-format reader. The null-format check runs outside the try, so whatever
        /// the helper raises for a null format never goes to the handler; only failures from
        /// formatting or reading the elements do.
        /// </summary>
        public static (bool, bool) ReadBoolTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            // This check comes before the try, so a null format is dealt with even when a handler
            // is supplied.
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (bool, bool) result = default;

            // The try covers the whole two-element read. An exception on the second element
            // discards the first value as well, and result stays (false, false).
            try
            {
                // promptFormat is a string here, so overload resolution binds to the plain string
                // reader rather than to this method, and there is no recursion.
                result = ReadBoolTuple2(promptFormat);
            }
            catch (Exception e)
            {
                // When no handler is given, the bare throw rethrows the original exception with
                // its stack trace. A null handler therefore behaves like calling the plain reader
                // directly.
                if (handler == null) throw;

                // The handler runs for any exception type, not only parse failures. If the handler
                // itself throws, that exception leaves this method instead.
                handler(e);
            }

            // After a handled failure, the caller gets the default tuple, which looks the same as
            // a successful read of two false values; only the handler can tell the two apart.
            return result;
        }

        /// <summary>
        /// Function-prompt version with the same handling. Exceptions thrown by the prompt
        /// function, or a FormatException from its result, also reach the handler because they
        /// occur inside the try.
        /// </summary>
        public static (bool, bool) ReadBoolTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            // Only the function reference is checked here; a function that returns null fails
            // later, inside the try.
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (bool, bool) result = default;

            try
            {
                // The argument is a Func<int, string>, so this binds to the plain function reader,
                // not back to this overload.
                result = ReadBoolTuple2(promptFormat);
            }
            catch (Exception e)
            {
                // A null handler leads to a rethrow, which preserves the exception raised deep
                // inside the read.
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three-bool reader with handler support. On a handled failure it returns (false, false,
        /// false), even when some elements were already answered.
        /// </summary>
        public static (bool, bool, bool) ReadBoolTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (bool, bool, bool) result = default;

            try
            {
                // Binds to the plain three-bool string reader; every failure from its three reads
                // is caught below.
                result = ReadBoolTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // result is assigned only when all three reads succeed, so it is either the full
            // answer or all defaults.
            return result;
        }

        /// <summary>
        /// Function-prompt three-bool reader with handler support, following the same
        /// rethrow-or-handle rule.
        /// </summary>
        public static (bool, bool, bool) ReadBoolTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (bool, bool, bool) result = default;

            try
            {
                // Failures from the prompt function or from formatting its result are caught along
                // with read failures.
                result = ReadBoolTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Byte pair with handler support. A handled failure returns (0, 0), indistinguishable from
        /// reading two zeros.
        /// </summary>
        public static (byte, byte) ReadByteTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (byte, byte) result = default;

            try
            {
                result = ReadByteTuple2(promptFormat);
            }
            catch (Exception e)
            {
                // Without a handler, the exception from ReadByte propagates unchanged.
                if (handler == null) throw;

                handler(e);
            }

            // Either the complete pair or the default (0, 0) is returned here.
            return result;
        }

        /// <summary>
        /// Byte pair with function-built prompts and handler support.
        /// </summary>
        public static (byte, byte) ReadByteTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (byte, byte) result = default;

            try
            {
                result = ReadByteTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                // The handler is called once, with the first exception raised; later elements are
                // never prompted for.
                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three-byte reader with handler support, returning (0, 0, 0) after a handled failure.
        /// </summary>
        public static (byte, byte, byte) ReadByteTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (byte, byte, byte) result = default;

            try
            {
                result = ReadByteTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // No retry happens after the handler returns; the default tuple is returned
            // immediately.
            return result;
        }

        /// <summary>
        /// Three-byte reader with function-built prompts and handler support.
        /// </summary>
        public static (byte, byte, byte) ReadByteTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (byte, byte, byte) result = default;

            try
            {
                // Binds to the plain function-prompt three-byte reader.
                result = ReadByteTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Signed-byte pair with handler support; a handled failure returns (0, 0).
        /// </summary>
        public static (sbyte, sbyte) ReadSByteTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (sbyte, sbyte) result = default;

            try
            {
                result = ReadSByteTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                // The handler receives the exception object itself, so it can inspect its type or
                // message.
                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Signed-byte pair with function-built prompts and handler support.
        /// </summary>
        public static (sbyte, sbyte) ReadSByteTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (sbyte, sbyte) result = default;

            try
            {
                // The function argument routes this call to the plain function reader.
                result = ReadSByteTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three signed bytes with handler support; a handled failure returns three zeros.
        /// </summary>
        public static (sbyte, sbyte, sbyte) ReadSByteTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (sbyte, sbyte, sbyte) result = default;

            try
            {
                result = ReadSByteTuple3(promptFormat);
            }
            catch (Exception e)
            {
                // Rethrowing with a bare throw keeps the original stack trace, unlike throw e.
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three signed bytes with function-built prompts and handler support.
        /// </summary>
        public static (sbyte, sbyte, sbyte) ReadSByteTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (sbyte, sbyte, sbyte) result = default;

            try
            {
                result = ReadSByteTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                // Once the handler returns normally, the exception is treated as handled and is
                // not rethrown.
                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Decimal pair with handler support; a handled failure returns (0m, 0m).
        /// </summary>
        public static (decimal, decimal) ReadDecimalTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (decimal, decimal) result = default;

            try
            {
                result = ReadDecimalTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // The result is either the pair that was read or two zero decimals.
            return result;
        }

        /// <summary>
        /// Decimal pair with function-built prompts and handler support.
        /// </summary>
        public static (decimal, decimal) ReadDecimalTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (decimal, decimal) result = default;

            try
            {
                result = ReadDecimalTuple2(promptFormat);
            }
            catch (Exception e)
            {
                // With a null handler, the caller sees the same exception the plain reader would
                // raise.
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three decimals with handler support; a handled failure returns three zero decimals.
        /// </summary>
        public static (decimal, decimal, decimal) ReadDecimalTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (decimal, decimal, decimal) result = default;

            try
            {
                // Binds to the plain three-decimal string reader.
                result = ReadDecimalTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three decimals with function-built prompts and handler support.
        /// </summary>
        public static (decimal, decimal, decimal) ReadDecimalTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (decimal, decimal, decimal) result = default;

            try
            {
                result = ReadDecimalTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // A value of all zeros can mean real input or a handled failure; the handler is the
            // only signal that tells them apart.
            return result;
        }

        /// <summary>
        /// Double pair with handler support; a handled failure returns (0.0, 0.0).
        /// </summary>
        public static (double, double) ReadDoubleTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (double, double) result = default;

            try
            {
                result = ReadDoubleTuple2(promptFormat);
            }
            catch (Exception e)
            {
                // Only a null handler causes a rethrow; any non-null handler swallows the
                // exception after being called.
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Double pair with function-built prompts and handler support.
        /// </summary>
        public static (double, double) ReadDoubleTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (double, double) result = default;

            try
            {
                result = ReadDoubleTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                // The handler is invoked from inside the catch block, so the failed read has
                // already been abandoned.
                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three doubles with handler support; a handled failure returns three zeros.
        /// </summary>
        public static (double, double, double) ReadDoubleTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (double, double, double) result = default;

            try
            {
                result = ReadDoubleTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // Partial results are never returned; all three values or none.
            return result;
        }

        /// <summary>
        /// Three doubles with function-built prompts and handler support.
        /// </summary>
        public static (double, double, double) ReadDoubleTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (double, double, double) result = default;

            try
            {
                // Binds to the plain function-prompt three-double reader.
                result = ReadDoubleTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Float pair with handler support; a handled failure returns (0f, 0f).
        /// </summary>
        public static (float, float) ReadFloatTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (float, float) result = default;

            try
            {
                result = ReadFloatTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                // The handler is given the caught exception and the method then falls through to
                // return the default.
                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Float pair with function-built prompts and handler support.
        /// </summary>
        public static (float, float) ReadFloatTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (float, float) result = default;

            try
            {
                // The Func argument routes this call to the plain function-prompt float reader.
                result = ReadFloatTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three floats with handler support; a handled failure returns three zeros.
        /// </summary>
        public static (float, float, float) ReadFloatTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (float, float, float) result = default;

            try
            {
                result = ReadFloatTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // result is still default unless the try finished without an exception.
            return result;
        }

        /// <summary>
        /// Three floats with function-built prompts and handler support.
        /// </summary>
        public static (float, float, float) ReadFloatTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (float, float, float) result = default;

            try
            {
                result = ReadFloatTuple3(promptFormat);
            }
            catch (Exception e)
            {
                // A null handler leads to a rethrow of the original exception.
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }


        /// <summary>
        /// Int pair with handler support; a handled failure returns (0, 0).
        /// </summary>
        public static (int, int) ReadIntTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (int, int) result = default;

            try
            {
                result = ReadIntTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // Returns the pair that was read, or (0, 0) if the handler dealt with a failure.
            return result;
        }

        /// <summary>
        /// Int pair with function-built prompts and handler support.
        /// </summary>
        public static (int, int) ReadIntTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (int, int) result = default;

            try
            {
                result = ReadIntTuple2(promptFormat);
            }
            catch (Exception e)
            {
                // With no handler, the exception propagates as if this wrapper were not there.
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three ints with handler support; a handled failure returns three zeros.
        /// </summary>
        public static (int, int, int) ReadIntTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (int, int, int) result = default;

            try
            {
                // Binds to the plain three-int string reader, which prompts for indices 0 to 2.
                result = ReadIntTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three ints with function-built prompts and handler support.
        /// </summary>
        public static (int, int, int) ReadIntTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (int, int, int) result = default;

            try
            {
                result = ReadIntTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // The default tuple returned after a handled failure is (0, 0, 0).
            return result;
        }

        /// <summary>
        /// Uint pair with handler support; a handled failure returns (0, 0).
        /// </summary>
        public static (uint, uint) ReadUIntTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (uint, uint) result = default;

            try
            {
                result = ReadUIntTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                // Any exception, including one from the format or the prompt, is passed to the
                // handler here.
                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Uint pair with function-built prompts and handler support.
        /// </summary>
        public static (uint, uint) ReadUIntTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (uint, uint) result = default;

            try
            {
                // Binds to the plain function-prompt uint reader.
                result = ReadUIntTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three uints with handler support; a handled failure returns three zeros.
        /// </summary>
        public static (uint, uint, uint) ReadUIntTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (uint, uint, uint) result = default;

            try
            {
                result = ReadUIntTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // Either all three values that were read, or all zeros.
            return result;
        }

        /// <summary>
        /// Three uints with function-built prompts and handler support.
        /// </summary>
        public static (uint, uint, uint) ReadUIntTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (uint, uint, uint) result = default;

            try
            {
                result = ReadUIntTuple3(promptFormat);
            }
            catch (Exception e)
            {
                // A null handler leads to a rethrow with the original stack trace.
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Long pair with handler support; a handled failure returns (0, 0).
        /// </summary>
        public static (long, long) ReadLongTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (long, long) result = default;

            try
            {
                result = ReadLongTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // Returns the read pair, or (0, 0) after the handler ran.
            return result;
        }

        /// <summary>
        /// Long pair with function-built prompts and handler support.
        /// </summary>
        public static (long, long) ReadLongTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (long, long) result = default;

            try
            {
                // The Func argument routes this call to the plain function-prompt long reader.
                result = ReadLongTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three longs with handler support; a handled failure returns three zeros.
        /// </summary>
        public static (long, long, long) ReadLongTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (long, long, long) result = default;

            try
            {
                result = ReadLongTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                // The handler is called once per failed call of this method, never once per
                // element.
                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three longs with function-built prompts and handler support.
        /// </summary>
        public static (long, long, long) ReadLongTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (long, long, long) result = default;

            try
            {
                result = ReadLongTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // All three values, or three zeros after a handled failure.
            return result;
        }

        /// <summary>
        /// Ulong pair with handler support; a handled failure returns (0, 0).
        /// </summary>
        public static (ulong, ulong) ReadULongTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (ulong, ulong) result = default;

            try
            {
                result = ReadULongTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                // After the handler returns, execution continues to the return of the default
                // pair.
                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Ulong pair with function-built prompts and handler support.
        /// </summary>
        public static (ulong, ulong) ReadULongTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (ulong, ulong) result = default;

            try
            {
                // Binds to the plain function-prompt ulong reader.
                result = ReadULongTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three ulongs with handler support; a handled failure returns three zeros.
        /// </summary>
        public static (ulong, ulong, ulong) ReadULongTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (ulong, ulong, ulong) result = default;

            try
            {
                result = ReadULongTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // result holds real input only if every read succeeded.
            return result;
        }

        /// <summary>
        /// Three ulongs with function-built prompts and handler support.
        /// </summary>
        public static (ulong, ulong, ulong) ReadULongTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (ulong, ulong, ulong) result = default;

            try
            {
                result = ReadULongTuple3(promptFormat);
            }
            catch (Exception e)
            {
                // A null handler makes the caught exception propagate unchanged.
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Short pair with handler support; a handled failure returns (0, 0).
        /// </summary>
        public static (short, short) ReadShortTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (short, short) result = default;

            try
            {
                result = ReadShortTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // Returns the read pair, or (0, 0) after a handled failure.
            return result;
        }

        /// <summary>
        /// Short pair with function-built prompts and handler support.
        /// </summary>
        public static (short, short) ReadShortTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (short, short) result = default;

            try
            {
                // The Func argument routes this call to the plain function-prompt short reader.
                result = ReadShortTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three shorts with handler support; a handled failure returns three zeros.
        /// </summary>
        public static (short, short, short) ReadShortTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (short, short, short) result = default;

            try
            {
                result = ReadShortTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                // The handler sees the exception from whichever element failed first.
                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three shorts with function-built prompts and handler support.
        /// </summary>
        public static (short, short, short) ReadShortTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (short, short, short) result = default;

            try
            {
                // Binds to the plain function-prompt three-short reader.
                result = ReadShortTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Ushort pair with handler support; a handled failure returns (0, 0).
        /// </summary>
        public static (ushort, ushort) ReadUShortTuple2(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (ushort, ushort) result = default;

            try
            {
                result = ReadUShortTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // Returns the read pair, or (0, 0) after the handler ran.
            return result;
        }

        /// <summary>
        /// Ushort pair with function-built prompts and handler support.
        /// </summary>
        public static (ushort, ushort) ReadUShortTuple2(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (ushort, ushort) result = default;

            try
            {
                // The Func argument routes this call to the plain function-prompt ushort reader.
                result = ReadUShortTuple2(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            return result;
        }

        /// <summary>
        /// Three ushorts with handler support; a handled failure returns three zeros.
        /// </summary>
        public static (ushort, ushort, ushort) ReadUShortTuple3(ExceptionHandler handler, string promptFormat = "item {0}:")
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (ushort, ushort, ushort) result = default;

            try
            {
                result = ReadUShortTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // Either the three values that were read or all zeros; a partial tuple is never
            // returned.
            return result;
        }

        /// <summary>
        /// Three ushorts with function-built prompts and handler support, using the same
        /// rethrow-or-handle rule as every wrapper above.
        /// </summary>
        public static (ushort, ushort, ushort) ReadUShortTuple3(ExceptionHandler handler, Func<int, string> promptFormat)
        {
            if (promptFormat == null) Helpers.ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));

            (ushort, ushort, ushort) result = default;

            try
            {
                result = ReadUShortTuple3(promptFormat);
            }
            catch (Exception e)
            {
                if (handler == null) throw;

                handler(e);
            }

            // The default (0, 0, 0) after a handled failure cannot be told apart from real zero
            // input without the handler.
            return result;
        }
        #endregion
    }
}
