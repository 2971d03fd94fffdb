using System;
using System.Collections.Generic;
using System.Linq;
using NETSquirrel.Utils;

namespace NETSquirrel.Extensions
{
    /// <summary>
    /// The class contains a collection of extension-methods operating with the set of base CLR-types.
    /// </summary>
    public static class BaseTypesExtensions
    {
        /// <summary>
        /// Determines whether the given value is between two borders, inclusively.
        /// </summary>
        /// <param name="target">
        /// The value that is checked to be located between two borders.
        /// </param>
        /// <param name="firstBorder">
        /// The border that may appear either after the checked value if two borders are not in descending order; or before
        /// it, in case if the two borders are in descending order.
        /// </param>
        /// <param name="secondBorder">
        /// The border that may appear either after the checked value if two borders are not in descending order; or before
        /// it, in case if the two borders are in descending order.
        /// </param>
        /// <returns>
        /// Returns a value indicating whether the given value is located between two borders, inclusively.
        /// </returns>
        public static bool IsBetween(this int target, int firstBorder, int secondBorder)
        {
            // Descending borders are accepted. For 5.IsBetween(10, 1) the borders are swapped to 1
            // and 10, and the result is true. The swap only touches this method's copies of the
            // arguments, not the caller's variables.
            if (firstBorder > secondBorder)
            {
                BaseTypesUtils.Swap(ref firstBorder, ref secondBorder);
            }
            // Both ends count as inside, so 3.IsBetween(3, 3) is true. For Int32, CompareTo gives
            // the same result as the plain >= and <= operators.
            return target.CompareTo(firstBorder) >= 0 && target.CompareTo(secondBorder) <= 0;
        }

        /// <summary>
        /// Creates an enumerable sequence of integers, starting with the given value and ending with the second desired value, going with an increment of 1.
        /// </summary>
        /// <param name="from">
        /// The first desired value in the sequence.
        /// </param>
        /// <param name="to">
        /// The second desired value in the sequence.
        /// </param>
        /// <returns>
        /// An enumerable sequence of integers, starting with the given value and ending with the second desired value.
        /// </returns>
        /// <remarks>
        /// <para>
        /// If the first desired value is greater than the second one, creates an empty sequence.
        /// </para>
        /// <para>
        /// The resulting sequence mustn't contain more than <see cref="F:Int32.MaxValue"/> items.
        /// </para>
        /// <para>
        /// The set is operating within the <see cref="T:Int32"/> instance.
        /// </para>
        /// </remarks>
        public static IEnumerable<int> To(this int from, int to)
        {
            // Enumerable.Range throws for a negative count, so reversed borders must become an
            // empty sequence here. Without this check, 5.To(3) would ask Range for a count of -1.
            if (from > to)
            {
                return Enumerable.Empty<int>();
            }
            // The count includes both ends: 3.To(7) passes count 5 and yields 3, 4, 5, 6, 7. This
            // method is not an iterator, so Range checks its arguments at call time. A span of
            // more than Int32.MaxValue items makes to - from + 1 overflow, and the call fails
            // instead of returning a sequence.
            return Enumerable.Range(from, to - from + 1);
        }

        /// <summary>
        /// Creates an enumerable sequence of integers, starting with the given value and ending with the second desired value, going with a decrement of 1.
        /// </summary>
        /// <param name="from">
        /// The first desired value in the sequence.
        /// </param>
        /// <param name="to">
        /// The second desired value in the sequence.
        /// </param>
        /// <returns>
        /// An enumerable sequence of integers, starting with the given value and ending with the second desired value.
        /// </returns>
        /// <remarks>
        /// <para>
        /// If the first desired value is less than the second one, creates an empty sequence.
        /// </para>
        /// <para>
        /// The resulting sequence mustn't contain more than <see cref="F:Int32.MaxValue"/> items.
        /// </para>
        /// <para>
        /// The set is operating within the <see cref="T:Int32"/> instance.
        /// </para>
        /// </remarks>
        public static IEnumerable<int> DownTo(this int from, int to)
        {
            // This is an iterator, so neither this check nor the loop runs until the sequence is
            // enumerated. Each enumeration starts again from the original value. 1.DownTo(3)
            // yields nothing.
            if (from < to)
            {
                yield break;
            }
            // Both ends are included: 3.DownTo(1) yields 3, 2, 1.
            for (int i = from; i >= to; i--)
            {
                yield return i;
            }
        }

        /// <summary>
        /// Creates an enumerable sequence of integers, starting with zero and ending with the given value, going with an increment of -1. if the given value is negative, or going with an increment of 1 if the given value is not negative.
        /// </summary>
        /// <param name="to">
        /// The value.
        /// </param>
        /// <returns>
        /// An enumerable sequence of integers, starting with zero and ending with the given value.
        /// </returns>
        /// <remarks>
        /// <para>
        /// The resulting sequence mustn't contain more than <see cref="F:Int32.MaxValue"/> items.
        /// </para>
        /// <para>
        /// The set is operating within the <see cref="T:Int32"/> instance.
        /// </para>
        /// </remarks>
        public static IEnumerable<int> ToThis(this int to)
        {
            // The result always begins with 0 and has |to| + 1 items. (-3).ToThis() yields 0, -1,
            // -2, -3; 4.ToThis() yields 0 through 4; 0.ToThis() yields just 0.
            if (to < 0)
            {
                return 0.DownTo(to);
            }
            return 0.To(to);
        }

        /// <summary>
        /// Creates an enumerable sequence of integers, starting with the given value and going with a given increment indefinitely.
        /// </summary>
        /// <param name="from">
        /// The first desired value in the sequence.
        /// </param>
        /// <param name="step">
        /// Any integer, different from zero (otherwise the sequence of values will only contain of the very value that was first passed as an argument), creating the infinite sequence.
        /// </param>
        /// <returns>
        /// An enumerable sequence of integers, starting with the given value and going with a given increment indefinitely.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Creates an infinite sequence of values.
        /// </para>
        /// <para>
        /// The set is operating within the <see cref="T:Int32"/> instance.
        /// </para>
        /// </remarks>
        public static IEnumerable<int> Stepped(this int from, int step)
        {
            // The loop has no exit, so the caller must bound the sequence, for example with Take
            // or TakeWhile. ToList, Count or a plain foreach over it never finish.
            while (true)
            {
                yield return from;
                // Changing the parameter is harmless, because each enumeration of the iterator
                // starts from the value originally passed. In the default unchecked context the
                // value wraps past Int32.MaxValue or Int32.MinValue instead of throwing. A step of
                // 0 repeats from forever.
                from += step;
            }
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Boolean Print(this Boolean item)
        {
            // Returning the argument lets the call sit inside an expression, as in x.Print() used
            // as a value. Boolean is written as True or False.
            Console.Write(item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Boolean PrintLine(this Boolean item)
        {
            Console.WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Byte Print(this Byte item)
        {
            // Console has no Byte overload. The cast makes the Int32 overload the one used, so the
            // number is written in decimal digits.
            Console.Write((Int32)item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Byte PrintLine(this Byte item)
        {
            Console.WriteLine((Int32)item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static SByte Print(this SByte item)
        {
            // As with Byte, widening to Int32 keeps the sign, so -5 is written as -5.
            Console.Write((Int32)item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static SByte PrintLine(this SByte item)
        {
            Console.WriteLine((Int32)item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Char Print(this Char item)
        {
            // Char is written as the character itself, not its numeric code, so it must not be
            // cast to Int32 like the other small types.
            Console.Write(item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Char PrintLine(this Char item)
        {
            Console.WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Decimal Print(this Decimal item)
        {
            // Decimal, and likewise Double and Single below, are formatted with the current
            // culture, so the decimal separator depends on the thread's culture settings.
            Console.Write(item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Decimal PrintLine(this Decimal item)
        {
            Console.WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Double Print(this Double item)
        {
            Console.Write(item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Double PrintLine(this Double item)
        {
            Console.WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Single Print(this Single item)
        {
            Console.Write(item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Single PrintLine(this Single item)
        {
            Console.WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Int32 Print(this Int32 item)
        {
            Console.Write(item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Int32 PrintLine(this Int32 item)
        {
            Console.WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static UInt32 Print(this UInt32 item)
        {
            Console.Write(item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static UInt32 PrintLine(this UInt32 item)
        {
            Console.WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Int64 Print(this Int64 item)
        {
            Console.Write(item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Int64 PrintLine(this Int64 item)
        {
            Console.WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static UInt64 Print(this UInt64 item)
        {
            Console.Write(item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static UInt64 PrintLine(this UInt64 item)
        {
            Console.WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Int16 Print(this Int16 item)
        {
            Console.Write((Int32)item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static Int16 PrintLine(this Int16 item)
        {
            Console.WriteLine((Int32)item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static UInt16 Print(this UInt16 item)
        {
            Console.Write((Int32)item);
            return item;
        }

        /// <summary>
        /// Writes a value with a trailing line to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static UInt16 PrintLine(this UInt16 item)
        {
            Console.WriteLine((Int32)item);
            return item;
        }

        /// <summary>
        /// Writes a value to the console.
        /// </summary>
        /// <param name="item">
        /// The value.
        /// </param>
        /// <returns>
        /// The same value as that passed as the argument.
        /// </returns>
        public static String Print(this String item)
        {
            Console.Write(item);
            return item;
        }
    }
}
