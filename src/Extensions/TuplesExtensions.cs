/*
 * Extension methods on value tuples of two to seven elements. They convert a pair to a
 * KeyValuePair, grow a tuple by one element at either end, join two tuples, turn a tuple whose
 * elements share one type into a lazy sequence, and write tuples to the console. The writing
 * methods come in families: the plain ones write the tuple's text, or one element per line, and
 * return the same tuple so calls can chain. The By variants run a selector over each element only
 * for display and still return the original tuple, while the selector overloads of Print,
 * PrintLine and PrintLines return the projected tuple instead. Selectors take either the element
 * alone or the element plus its zero-based position, and every selector-taking method checks for a
 * null selector through ExceptionThrowerHelper before any element is projected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NETSquirrel.Helpers;


namespace NETSquirrel.Extensions
{
    /// <summary>
    /// Holds only static extension methods and no fields, so each call works only on the arguments
    /// it is given. Value tuples are structs, so each receiver arrives as a copy and nothing here
    /// writes back to the caller's variable. The largest tuple built here has seven elements: the
    /// six-element Add and AddFirst and the widest Concat splits all stop there, so no result needs
    /// the nested Rest slot of an eight-element ValueTuple.
    /// </summary>
    public static class TuplesExtensions
    {
        #region ToKeyValuePair

        /// <summary>
        /// Item1 becomes the Key and Item2 becomes the Value, and the two types need not match. For
        /// example, ("id", 7).ToKeyValuePair() gives a pair whose Key is "id" and whose Value is 7.
        /// Only the two-element shape is covered.
        /// </summary>
        public static KeyValuePair<T, T1> ToKeyValuePair<T, T1>(this (T, T1) tuple)
        {
            return new KeyValuePair<T, T1>(tuple.Item1, tuple.Item2);
        }

        #endregion


        #region Add
        /// <summary>
        /// Appends item after the existing elements, and the type parameters follow the same order,
        /// so T2 is the new last type. For example, (1, 2).Add("x") gives (1, 2, "x"). The receiver
        /// is not changed; a new tuple is returned.
        /// </summary>
        public static (T, T1, T2) Add<T, T1, T2>(this (T, T1) tuple, T2 item)
        {
            return (tuple.Item1, tuple.Item2, item);
        }

        /// <summary>
        /// Prepends item. The generic parameters still list the receiver's types first (T, T1) and
        /// the new item's type last (T2), but the return type puts T2 in front. For example, (1,
        /// 2).AddFirst("x") gives ("x", 1, 2).
        /// </summary>
        public static (T2, T, T1) AddFirst<T, T1, T2>(this (T, T1) tuple, T2 item)
        {
            return (item, tuple.Item1, tuple.Item2);
        }
        /// <summary>
        /// Three-to-four counterpart of Add, with the item placed in Item4. For example, (1, 2,
        /// 3).Add(4) gives (1, 2, 3, 4).
        /// </summary>
        public static (T, T1, T2, T3) Add<T, T1, T2, T3>(this (T, T1, T2) tuple, T3 item)
        {
            return (tuple.Item1, tuple.Item2, tuple.Item3, item);
        }

        /// <summary>
        /// Three-to-four counterpart of AddFirst: the item takes Item1 and the old elements shift
        /// one place right, so the old Item3 becomes Item4.
        /// </summary>
        public static (T3, T, T1, T2) AddFirst<T, T1, T2, T3>(this (T, T1, T2) tuple, T3 item)
        {
            return (item, tuple.Item1, tuple.Item2, tuple.Item3);
        }
        /// <summary>
        /// Four-to-five Add. Old positions are kept and the item lands in Item5.
        /// </summary>
        public static (T, T1, T2, T3, T4) Add<T, T1, T2, T3, T4>(this (T, T1, T2, T3) tuple, T4 item)
        {
            return (tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4, item);
        }

        /// <summary>
        /// Four-to-five AddFirst. The returned type list begins with T4, the item's type, followed
        /// by the receiver's four types in their original order.
        /// </summary>
        public static (T4, T, T1, T2, T3) AddFirst<T, T1, T2, T3, T4>(this (T, T1, T2, T3) tuple, T4 item)
        {
            return (item, tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4);
        }
        /// <summary>
        /// Five-to-six Add, with the item placed in Item6.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5) Add<T, T1, T2, T3, T4, T5>(this (T, T1, T2, T3, T4) tuple, T5 item)
        {
            return (tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4, tuple.Item5, item);
        }
        /// <summary>
        /// Five-to-six AddFirst, with the item placed in Item1 and the five old elements moved to
        /// Item2 through Item6.
        /// </summary>
        public static (T5, T, T1, T2, T3, T4) AddFirst<T, T1, T2, T3, T4, T5>(this (T, T1, T2, T3, T4) tuple, T5 item)
        {
            return (item, tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4, tuple.Item5);
        }
        /// <summary>
        /// Six-to-seven Add, the widest Add here. No Add overload takes a seven-element receiver,
        /// so chaining Add onto its result does not compile.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5, T6) Add<T, T1, T2, T3, T4, T5, T6>(this (T, T1, T2, T3, T4, T5) tuple, T6 item)
        {
            return (tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4, tuple.Item5, tuple.Item6, item);
        }
        /// <summary>
        /// Six-to-seven AddFirst. Like Add, it has no seven-element receiver overload, so the chain
        /// of AddFirst calls also ends at seven elements.
        /// </summary>
        public static (T6, T, T1, T2, T3, T4, T5) AddFirst<T, T1, T2, T3, T4, T5, T6>(this (T, T1, T2, T3, T4, T5) tuple, T6 item)
        {
            return (item, tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4, tuple.Item5, tuple.Item6);
        }
        #endregion


        #region Concat

        /// <summary>
        /// Every Concat writes the receiver's elements first and then tuple2's, keeping each side's
        /// internal order. For example, (1, 2).Concat((3, 4)) gives (1, 2, 3, 4). The overloads
        /// cover every split where both sides have at least two elements and the total is at most
        /// seven, ten combinations in all. Joining a single value is left to Add or AddFirst.
        /// </summary>
        public static (T, T1, T2, T3) Concat<T, T1, T2, T3>(this (T, T1) tuple, (T2, T3) tuple2) => (tuple.Item1, tuple.Item2, tuple2.Item1, tuple2.Item2);
        /// <summary>
        /// Two plus three: (1, 2).Concat((3, 4, 5)) gives (1, 2, 3, 4, 5).
        /// </summary>
        public static (T, T1, T2, T3, T4) Concat<T, T1, T2, T3, T4>(this (T, T1) tuple, (T2, T3, T4) tuple2) => (tuple.Item1, tuple.Item2, tuple2.Item1, tuple2.Item2, tuple2.Item3);
        public static (T, T1, T2, T3, T4, T5) Concat<T, T1, T2, T3, T4, T5>(this (T, T1) tuple, (T2, T3, T4, T5) tuple2) => (tuple.Item1, tuple.Item2, tuple2.Item1, tuple2.Item2, tuple2.Item3, tuple2.Item4);
        /// <summary>
        /// Two plus five reaches the seven-element limit, the largest right-hand side any Concat
        /// accepts.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5, T6) Concat<T, T1, T2, T3, T4, T5, T6>(this (T, T1) tuple, (T2, T3, T4, T5, T6) tuple2) => (tuple.Item1, tuple.Item2, tuple2.Item1, tuple2.Item2, tuple2.Item3, tuple2.Item4, tuple2.Item5);
        /// <summary>
        /// Three plus two: the receiver's three elements fill Item1 to Item3 and tuple2 fills Item4
        /// and Item5.
        /// </summary>
        public static (T, T1, T2, T3, T4) Concat<T, T1, T2, T3, T4>(this (T, T1, T2) tuple, (T3, T4) tuple2) => (tuple.Item1, tuple.Item2, tuple.Item3, tuple2.Item1, tuple2.Item2);
        public static (T, T1, T2, T3, T4, T5) Concat<T, T1, T2, T3, T4, T5>(this (T, T1, T2) tuple, (T3, T4, T5) tuple2) => (tuple.Item1, tuple.Item2, tuple.Item3, tuple2.Item1, tuple2.Item2, tuple2.Item3);
        /// <summary>
        /// Three plus four, another split that totals seven elements.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5, T6) Concat<T, T1, T2, T3, T4, T5, T6>(this (T, T1, T2) tuple, (T3, T4, T5, T6) tuple2) => (tuple.Item1, tuple.Item2, tuple.Item3, tuple2.Item1, tuple2.Item2, tuple2.Item3, tuple2.Item4);
        /// <summary>
        /// Four plus two. With a four-element receiver, tuple2 may have two or three elements and
        /// no more.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5) Concat<T, T1, T2, T3, T4, T5>(this (T, T1, T2, T3) tuple, (T4, T5) tuple2) => (tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4, tuple2.Item1, tuple2.Item2);
        public static (T, T1, T2, T3, T4, T5, T6) Concat<T, T1, T2, T3, T4, T5, T6>(this (T, T1, T2, T3) tuple, (T4, T5, T6) tuple2) => (tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4, tuple2.Item1, tuple2.Item2, tuple2.Item3);
        /// <summary>
        /// Five plus two is the only split with a five-element receiver, because any larger right
        /// side would pass seven elements.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5, T6) Concat<T, T1, T2, T3, T4, T5, T6>(this (T, T1, T2, T3, T4) tuple, (T5, T6) tuple2) => (tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4, tuple.Item5, tuple2.Item1, tuple2.Item2);
        #endregion

        #region IEnumerbale
        /// <summary>
        /// An iterator method, so its body does not run until the sequence is enumerated. The tuple
        /// is copied when the method is called, so later changes to the caller's variable are not
        /// seen. Each enumeration starts over and yields Item1 first. For example, (4,
        /// 5).ToIEnumerable() yields 4 and then 5. All elements must share the type T; a tuple with
        /// mixed types does not bind to these overloads.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(this (T, T) tuple)
        {
            yield return tuple.Item1;
            yield return tuple.Item2;
        }

        /// <summary>
        /// Three-element version. It yields exactly three values in position order, with no
        /// filtering of null or default elements.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(this (T, T, T) tuple)
        {
            yield return tuple.Item1;
            yield return tuple.Item2;
            yield return tuple.Item3;
        }

        /// <summary>
        /// Four-element version. Enumerating it twice yields the same four values both times,
        /// because each enumeration reads the same captured copy.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(this (T, T, T, T) tuple)
        {
            yield return tuple.Item1;
            yield return tuple.Item2;
            yield return tuple.Item3;
            yield return tuple.Item4;
        }
        /// <summary>
        /// Five-element version. It follows the same lazy, ordered pattern as the smaller
        /// overloads.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(this (T, T, T, T, T) tuple)
        {
            yield return tuple.Item1;
            yield return tuple.Item2;
            yield return tuple.Item3;
            yield return tuple.Item4;
            yield return tuple.Item5;
        }

        /// <summary>
        /// Six-element version. The element count of the sequence always equals the tuple's width.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(this (T, T, T, T, T, T) tuple)
        {
            yield return tuple.Item1;
            yield return tuple.Item2;
            yield return tuple.Item3;
            yield return tuple.Item4;
            yield return tuple.Item5;
            yield return tuple.Item6;
        }
        /// <summary>
        /// Seven-element version, the widest: seven values in Item1 to Item7 order.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(this (T, T, T, T, T, T, T) tuple)
        {
            yield return tuple.Item1;
            yield return tuple.Item2;
            yield return tuple.Item3;
            yield return tuple.Item4;
            yield return tuple.Item5;
            yield return tuple.Item6;
            yield return tuple.Item7;

        }
        #endregion


        #region Print

        /// <summary>
        /// Writes the tuple through Console.Write, which uses the tuple's ToString. That text is
        /// the elements in parentheses separated by a comma and a space, for example "(1, a)" for
        /// (1, "a"), with no line break after it. It returns the same tuple so further calls can
        /// chain on it.
        /// </summary>
        public static (T, T1) Print<T, T1>(this (T, T1) tuple)
        {
            Console.Write(tuple);
            return tuple;
        }

        /// <summary>
        /// Same text as Print but written with Console.WriteLine, so a line terminator follows it.
        /// The same tuple is returned.
        /// </summary>
        public static (T, T1) PrintLine<T, T1>(this (T, T1) tuple)
        {
            Console.WriteLine(tuple);
            return tuple;
        }

        /// <summary>
        /// Writes each element on its own line instead of the parenthesised form. Each element goes
        /// through the object overload of Console.WriteLine, so (1, "a") prints "1" and then "a" on
        /// separate lines. The tuple is returned unchanged.
        /// </summary>
        public static (T, T1) PrintLines<T, T1>(this (T, T1) tuple)
        {
            Console.WriteLine(tuple.Item1);
            Console.WriteLine(tuple.Item2);

            return tuple;
        }

        /// <summary>
        /// Three-element Print. For example, (1, 2, 3) is written as "(1, 2, 3)".
        /// </summary>
        public static (T, T1, T2) Print<T, T1, T2>(this (T, T1, T2) tuple)
        {
            Console.Write(tuple);
            return tuple;
        }

        /// <summary>
        /// Three-element PrintLine: the parenthesised text followed by a line break.
        /// </summary>
        public static (T, T1, T2) PrintLine<T, T1, T2>(this (T, T1, T2) tuple)
        {
            Console.WriteLine(tuple);
            return tuple;
        }

        /// <summary>
        /// Three-element PrintLines: three lines in Item1, Item2, Item3 order.
        /// </summary>
        public static (T, T1, T2) PrintLines<T, T1, T2>(this (T, T1, T2) tuple)
        {
            Console.WriteLine(tuple.Item1);
            Console.WriteLine(tuple.Item2);
            Console.WriteLine(tuple.Item3);

            return tuple;
        }


        /// <summary>
        /// Four-element Print. The element types stay independent; only the write and the returned
        /// tuple are involved.
        /// </summary>
        public static (T, T1, T2, T3) Print<T, T1, T2, T3>(this (T, T1, T2, T3) tuple)
        {
            Console.Write(tuple);
            return tuple;
        }

        /// <summary>
        /// Four-element PrintLine.
        /// </summary>
        public static (T, T1, T2, T3) PrintLine<T, T1, T2, T3>(this (T, T1, T2, T3) tuple)
        {
            Console.WriteLine(tuple);
            return tuple;
        }

        /// <summary>
        /// Four-element PrintLines, writing four lines before returning the tuple.
        /// </summary>
        public static (T, T1, T2, T3) PrintLines<T, T1, T2, T3>(this (T, T1, T2, T3) tuple)
        {
            Console.WriteLine(tuple.Item1);
            Console.WriteLine(tuple.Item2);
            Console.WriteLine(tuple.Item3);
            Console.WriteLine(tuple.Item4);

            return tuple;
        }

        /// <summary>
        /// Five-element Print.
        /// </summary>
        public static (T, T1, T2, T3, T4) Print<T, T1, T2, T3, T4>(this (T, T1, T2, T3, T4) tuple)
        {
            Console.Write(tuple);
            return tuple;
        }

        /// <summary>
        /// Five-element PrintLine.
        /// </summary>
        public static (T, T1, T2, T3, T4) PrintLine<T, T1, T2, T3, T4>(this (T, T1, T2, T3, T4) tuple)
        {
            Console.WriteLine(tuple);
            return tuple;
        }

        /// <summary>
        /// Five-element PrintLines.
        /// </summary>
        public static (T, T1, T2, T3, T4) PrintLines<T, T1, T2, T3, T4>(this (T, T1, T2, T3, T4) tuple)
        {
            Console.WriteLine(tuple.Item1);
            Console.WriteLine(tuple.Item2);
            Console.WriteLine(tuple.Item3);
            Console.WriteLine(tuple.Item4);
            Console.WriteLine(tuple.Item5);

            return tuple;
        }

        /// <summary>
        /// Six-element Print.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5) Print<T, T1, T2, T3, T4, T5>(this (T, T1, T2, T3, T4, T5) tuple)
        {
            Console.Write(tuple);
            return tuple;
        }

        /// <summary>
        /// Six-element PrintLine.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5) PrintLine<T, T1, T2, T3, T4, T5>(this (T, T1, T2, T3, T4, T5) tuple)
        {
            Console.WriteLine(tuple);
            return tuple;
        }

        /// <summary>
        /// Six-element PrintLines, one line per element in position order.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5) PrintLines<T, T1, T2, T3, T4, T5>(this (T, T1, T2, T3, T4, T5) tuple)
        {
            Console.WriteLine(tuple.Item1);
            Console.WriteLine(tuple.Item2);
            Console.WriteLine(tuple.Item3);
            Console.WriteLine(tuple.Item4);
            Console.WriteLine(tuple.Item5);
            Console.WriteLine(tuple.Item6);

            return tuple;
        }


        /// <summary>
        /// Seven-element Print, the widest of the plain writers.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5, T6) Print<T, T1, T2, T3, T4, T5, T6>(this (T, T1, T2, T3, T4, T5, T6) tuple)
        {
            Console.Write(tuple);
            return tuple;
        }

        /// <summary>
        /// Seven-element PrintLine.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5, T6) PrintLine<T, T1, T2, T3, T4, T5, T6>(this (T, T1, T2, T3, T4, T5, T6) tuple)
        {
            Console.WriteLine(tuple);
            return tuple;
        }

        /// <summary>
        /// Seven-element PrintLines: seven lines, then the unchanged tuple is returned.
        /// </summary>
        public static (T, T1, T2, T3, T4, T5, T6) PrintLines<T, T1, T2, T3, T4, T5, T6>(this (T, T1, T2, T3, T4, T5, T6) tuple)
        {
            Console.WriteLine(tuple.Item1);
            Console.WriteLine(tuple.Item2);
            Console.WriteLine(tuple.Item3);
            Console.WriteLine(tuple.Item4);
            Console.WriteLine(tuple.Item5);
            Console.WriteLine(tuple.Item6);
            Console.WriteLine(tuple.Item7);

            return tuple;
        }




        #region PrintBy

        #region T, T
        /// <summary>
        /// Projects each element for display only. The selector results are gathered into a new
        /// tuple, and that tuple is written in the parenthesised form without a line break. The
        /// original tuple is returned, not the projection. For example, (2, 3).PrintBy(x =&gt; x *
        /// 10) writes "(20, 30)" and returns (2, 3). The whole projection is built before the
        /// write, so if the selector throws on Item2, nothing is written.
        /// </summary>
        public static (T, T) PrintBy<T, TOutput>(this (T, T) tuple, Func<T, TOutput> selector)
        {
            // The check runs before any element is projected, so a null selector is reported by
            // the helper rather than reached inside the tuple expression.
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            // C# evaluates tuple elements left to right, so the selector sees Item1 before Item2.
            // That order matters when the selector has side effects.
            Console.Write((selector(tuple.Item1), selector(tuple.Item2)));

            return tuple;
        }

        /// <summary>
        /// Index-aware variant: each element is passed with its zero-based position, here always 0
        /// and then 1. For example, (5, 5).PrintBy((x, i) =&gt; x + i) writes "(5, 6)" and returns
        /// (5, 5). Which PrintBy runs depends on the selector's delegate type: a one-parameter
        /// lambda binds to the previous overload and a two-parameter lambda binds to this one.
        /// </summary>
        public static (T, T) PrintBy<T, TOutput>(this (T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1, 0), selector(tuple.Item2, 1)));

            return tuple;
        }

        /// <summary>
        /// Has no null check of its own and relies on the one inside PrintBy. PrintEmptyLine is
        /// then called on the original tuple that PrintBy returns, and its result is what this
        /// method returns. The one-argument selector here keeps the one-argument PrintBy overload.
        /// </summary>
        public static (T, T) PrintLineBy<T, TOutput>(this (T, T) tuple, Func<T, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Same chain as above, but the index-taking selector binds the index-aware PrintBy, so
        /// positions 0 and 1 reach the selector.
        /// </summary>
        public static (T, T) PrintLineBy<T, TOutput>(this (T, T) tuple, Func<T, int, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Unlike PrintBy, each projection is written as soon as it is computed. If the selector
        /// throws on Item2, the line for Item1 has already been printed. The original tuple is
        /// returned.
        /// </summary>
        public static (T, T) PrintLinesBy<T, TOutput>(this (T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1));
            Console.WriteLine(selector(tuple.Item2));

            return tuple;
        }

        /// <summary>
        /// Index-aware PrintLinesBy: it writes selector(Item1, 0) and then selector(Item2, 1), each
        /// on its own line, as soon as each is computed.
        /// </summary>
        public static (T, T) PrintLinesBy<T, TOutput>(this (T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1, 0));
            Console.WriteLine(selector(tuple.Item2, 1));

            return tuple;
        }

        #endregion


        #region T, T, T
        /// <summary>
        /// Three-element PrintBy. All three projections are built before the single Console.Write,
        /// so a failing selector leaves no partial output.
        /// </summary>
        public static (T, T, T) PrintBy<T, TOutput>(this (T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3)));

            return tuple;
        }

        /// <summary>
        /// Positions 0, 1 and 2 are passed to the selector. For example, (1, 1, 1).PrintBy((x, i)
        /// =&gt; x * i) writes "(0, 1, 2)".
        /// </summary>
        public static (T, T, T) PrintBy<T, TOutput>(this (T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2)));

            return tuple;
        }


        /// <summary>
        /// Chains the three-element PrintBy with PrintEmptyLine. The null check happens inside
        /// PrintBy.
        /// </summary>
        public static (T, T, T) PrintLineBy<T, TOutput>(this (T, T, T) tuple, Func<T, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Index-aware three-element PrintLineBy. The delegate type selects the index-aware
        /// PrintBy.
        /// </summary>
        public static (T, T, T) PrintLineBy<T, TOutput>(this (T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Writes each projection immediately, so output stops partway if the selector throws on a
        /// later element.
        /// </summary>
        public static (T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1));
            Console.WriteLine(selector(tuple.Item2));
            Console.WriteLine(selector(tuple.Item3));

            return tuple;
        }


        /// <summary>
        /// Index-aware three-element PrintLinesBy with positions 0 to 2, each written as soon as it
        /// is computed.
        /// </summary>
        public static (T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1, 0));
            Console.WriteLine(selector(tuple.Item2, 1));
            Console.WriteLine(selector(tuple.Item3, 2));

            return tuple;
        }
        #endregion

        #region T, T, T, T
        /// <summary>
        /// Four-element PrintBy. It displays the projection and returns the original four-element
        /// tuple.
        /// </summary>
        public static (T, T, T, T) PrintBy<T, TOutput>(this (T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4)));

            return tuple;
        }

        /// <summary>
        /// Passes positions 0 to 3, always in Item1 to Item4 order.
        /// </summary>
        public static (T, T, T, T) PrintBy<T, TOutput>(this (T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3)));

            return tuple;
        }

        /// <summary>
        /// Four-element PrintLineBy: PrintBy, then PrintEmptyLine on the original tuple.
        /// </summary>
        public static (T, T, T, T) PrintLineBy<T, TOutput>(this (T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Index-aware four-element PrintLineBy.
        /// </summary>
        public static (T, T, T, T) PrintLineBy<T, TOutput>(this (T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Four-element PrintLinesBy, writing each projected line as soon as it is computed.
        /// </summary>
        public static (T, T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1));
            Console.WriteLine(selector(tuple.Item2));
            Console.WriteLine(selector(tuple.Item3));
            Console.WriteLine(selector(tuple.Item4));

            return tuple;
        }

        /// <summary>
        /// Index-aware four-element PrintLinesBy with positions 0 to 3.
        /// </summary>
        public static (T, T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1, 0));
            Console.WriteLine(selector(tuple.Item2, 1));
            Console.WriteLine(selector(tuple.Item3, 2));
            Console.WriteLine(selector(tuple.Item4, 3));

            return tuple;
        }
        #endregion


        #region T, T, T, T, T
        /// <summary>
        /// Five-element PrintBy.
        /// </summary>
        public static (T, T, T, T, T) PrintBy<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5)));

            return tuple;
        }

        /// <summary>
        /// Index-aware five-element PrintBy with positions 0 to 4.
        /// </summary>
        public static (T, T, T, T, T) PrintBy<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3), selector(tuple.Item5, 4)));

            return tuple;
        }

        /// <summary>
        /// Five-element PrintLineBy.
        /// </summary>
        public static (T, T, T, T, T) PrintLineBy<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Index-aware five-element PrintLineBy.
        /// </summary>
        public static (T, T, T, T, T) PrintLineBy<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Five-element PrintLinesBy.
        /// </summary>
        public static (T, T, T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1));
            Console.WriteLine(selector(tuple.Item2));
            Console.WriteLine(selector(tuple.Item3));
            Console.WriteLine(selector(tuple.Item4));
            Console.WriteLine(selector(tuple.Item5));

            return tuple;
        }

        /// <summary>
        /// Index-aware five-element PrintLinesBy.
        /// </summary>
        public static (T, T, T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1, 0));
            Console.WriteLine(selector(tuple.Item2, 1));
            Console.WriteLine(selector(tuple.Item3, 2));
            Console.WriteLine(selector(tuple.Item4, 3));
            Console.WriteLine(selector(tuple.Item5, 4));

            return tuple;
        }
        #endregion

        #region T, T, T, T, T, T
        /// <summary>
        /// Six-element PrintBy.
        /// </summary>
        public static (T, T, T, T, T, T) PrintBy<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5), selector(tuple.Item6)));

            return tuple;
        }

        /// <summary>
        /// Index-aware six-element PrintBy with positions 0 to 5.
        /// </summary>
        public static (T, T, T, T, T, T) PrintBy<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3), selector(tuple.Item5, 4), selector(tuple.Item6, 5)));

            return tuple;
        }

        /// <summary>
        /// Six-element PrintLineBy.
        /// </summary>
        public static (T, T, T, T, T, T) PrintLineBy<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Index-aware six-element PrintLineBy.
        /// </summary>
        public static (T, T, T, T, T, T) PrintLineBy<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Six-element PrintLinesBy.
        /// </summary>
        public static (T, T, T, T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1));
            Console.WriteLine(selector(tuple.Item2));
            Console.WriteLine(selector(tuple.Item3));
            Console.WriteLine(selector(tuple.Item4));
            Console.WriteLine(selector(tuple.Item5));
            Console.WriteLine(selector(tuple.Item6));

            return tuple;
        }

        /// <summary>
        /// Index-aware six-element PrintLinesBy.
        /// </summary>
        public static (T, T, T, T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1, 0));
            Console.WriteLine(selector(tuple.Item2, 1));
            Console.WriteLine(selector(tuple.Item3, 2));
            Console.WriteLine(selector(tuple.Item4, 3));
            Console.WriteLine(selector(tuple.Item5, 4));
            Console.WriteLine(selector(tuple.Item6, 5));

            return tuple;
        }
        #endregion


        #region T, T, T, T, T, T, T
        /// <summary>
        /// Seven-element PrintBy, the widest. The projection tuple also has seven elements, so it
        /// still fits a single ValueTuple.
        /// </summary>
        public static (T, T, T, T, T, T, T) PrintBy<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5), selector(tuple.Item6), selector(tuple.Item7)));

            return tuple;
        }

        /// <summary>
        /// Index-aware seven-element PrintBy with positions 0 to 6.
        /// </summary>
        public static (T, T, T, T, T, T, T) PrintBy<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.Write((selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3), selector(tuple.Item5, 4), selector(tuple.Item6, 5), selector(tuple.Item7, 6)));

            return tuple;
        }

        /// <summary>
        /// Seven-element PrintLineBy.
        /// </summary>
        public static (T, T, T, T, T, T, T) PrintLineBy<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Index-aware seven-element PrintLineBy.
        /// </summary>
        public static (T, T, T, T, T, T, T) PrintLineBy<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            return tuple

                .PrintBy(selector)
                .PrintEmptyLine()
                ;
        }

        /// <summary>
        /// Seven-element PrintLinesBy: up to seven lines, written one at a time.
        /// </summary>
        public static (T, T, T, T, T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1));
            Console.WriteLine(selector(tuple.Item2));
            Console.WriteLine(selector(tuple.Item3));
            Console.WriteLine(selector(tuple.Item4));
            Console.WriteLine(selector(tuple.Item5));
            Console.WriteLine(selector(tuple.Item6));
            Console.WriteLine(selector(tuple.Item7));

            return tuple;
        }

        /// <summary>
        /// Index-aware seven-element PrintLinesBy.
        /// </summary>
        public static (T, T, T, T, T, T, T) PrintLinesBy<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            Console.WriteLine(selector(tuple.Item1, 0));
            Console.WriteLine(selector(tuple.Item2, 1));
            Console.WriteLine(selector(tuple.Item3, 2));
            Console.WriteLine(selector(tuple.Item4, 3));
            Console.WriteLine(selector(tuple.Item5, 4));
            Console.WriteLine(selector(tuple.Item6, 5));
            Console.WriteLine(selector(tuple.Item7, 6));

            return tuple;
        }
        #endregion

        #endregion
        #endregion



        #region Print



        #region Selected
        /// <summary>
        /// Unlike PrintBy, this returns the projected tuple, so later calls in a chain work on the
        /// selector's results. For example, (2, 3).PrintSelected(x =&gt; x * 10) writes "(20, 30)"
        /// and returns (20, 30). It is marked obsolete, but the one-argument Print overloads below
        /// forward to it, so it still does the real work and cannot be removed while they call it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use Print method instead.")]
        public static (TOutput, TOutput) PrintSelected<T, TOutput>(this (T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            // The projection is built Item1 first. Only after both calls succeed is anything
            // written.
            var tup = (selector(tuple.Item1), selector(tuple.Item2));

            Console.Write(tup);
            return tup;
        }

        /// <summary>
        /// Same projection as PrintSelected, written with a line break. The selector-based
        /// PrintLine forwards here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLine method instead.")]
        public static (TOutput, TOutput) PrintLineSelected<T, TOutput>(this (T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2));

            Console.WriteLine(tup);
            return tup;
        }

        /// <summary>
        /// Builds the full projection before writing anything, so a selector that throws on Item2
        /// leaves no output. This differs from PrintLinesBy, which writes as it goes. The projected
        /// tuple is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLines method instead.")]
        public static (TOutput, TOutput) PrintLinesSelected<T, TOutput>(this (T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2));

            Console.WriteLine(tup.Item1);
            Console.WriteLine(tup.Item2);
            return tup;
        }

        /// <summary>
        /// Three-element PrintSelected, which returns the three projections rather than the input.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use Print method instead.")]
        public static (TOutput, TOutput, TOutput) PrintSelected<T, TOutput>(this (T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3));

            Console.Write(tup);
            return tup;
        }

        /// <summary>
        /// Three-element PrintLineSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLine method instead.")]
        public static (TOutput, TOutput, TOutput) PrintLineSelected<T, TOutput>(this (T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3));

            Console.WriteLine(tup);
            return tup;
        }

        /// <summary>
        /// Three-element PrintLinesSelected: project all three, then write three lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLines method instead.")]
        public static (TOutput, TOutput, TOutput) PrintLinesSelected<T, TOutput>(this (T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3));

            Console.WriteLine(tup.Item1);
            Console.WriteLine(tup.Item2);
            Console.WriteLine(tup.Item3);
            return tup;
        }

        /// <summary>
        /// Four-element PrintSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use Print method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput) PrintSelected<T, TOutput>(this (T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4));

            Console.Write(tup);
            return tup;
        }

        /// <summary>
        /// Four-element PrintLineSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLine method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput) PrintLineSelected<T, TOutput>(this (T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4));

            Console.WriteLine(tup);
            return tup;
        }

        /// <summary>
        /// Four-element PrintLinesSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLines method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput) PrintLinesSelected<T, TOutput>(this (T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4));

            Console.WriteLine(tup.Item1);
            Console.WriteLine(tup.Item2);
            Console.WriteLine(tup.Item3);
            Console.WriteLine(tup.Item4);
            return tup;
        }

        /// <summary>
        /// Five-element PrintSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use Print method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput, TOutput) PrintSelected<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5));

            Console.Write(tup);
            return tup;
        }

        /// <summary>
        /// Five-element PrintLineSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLine method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput, TOutput) PrintLineSelected<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5));

            Console.WriteLine(tup);
            return tup;
        }

        /// <summary>
        /// Five-element PrintLinesSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLines method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput, TOutput) PrintLinesSelected<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5));

            Console.WriteLine(tup.Item1);
            Console.WriteLine(tup.Item2);
            Console.WriteLine(tup.Item3);
            Console.WriteLine(tup.Item4);
            Console.WriteLine(tup.Item5);
            return tup;
        }

        /// <summary>
        /// Six-element PrintSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use Print method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintSelected<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5), selector(tuple.Item6));

            Console.Write(tup);
            return tup;
        }

        /// <summary>
        /// Six-element PrintLineSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLine method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLineSelected<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5), selector(tuple.Item6));

            Console.WriteLine(tup);
            return tup;
        }

        /// <summary>
        /// Six-element PrintLinesSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLines method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLinesSelected<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5), selector(tuple.Item6));

            Console.WriteLine(tup.Item1);
            Console.WriteLine(tup.Item2);
            Console.WriteLine(tup.Item3);
            Console.WriteLine(tup.Item4);
            Console.WriteLine(tup.Item5);
            Console.WriteLine(tup.Item6);
            return tup;
        }

        /// <summary>
        /// Seven-element PrintSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use Print method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintSelected<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5), selector(tuple.Item6), selector(tuple.Item7));

            Console.Write(tup);
            return tup;
        }

        /// <summary>
        /// Seven-element PrintLineSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLine method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLineSelected<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5), selector(tuple.Item6), selector(tuple.Item7));

            Console.WriteLine(tup);
            return tup;
        }

        /// <summary>
        /// Seven-element PrintLinesSelected. All seven projections are computed before the first
        /// line is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("Please use PrintLines method instead.")]
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLinesSelected<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var tup = (selector(tuple.Item1), selector(tuple.Item2), selector(tuple.Item3), selector(tuple.Item4), selector(tuple.Item5), selector(tuple.Item6), selector(tuple.Item7));

            Console.WriteLine(tup.Item1);
            Console.WriteLine(tup.Item2);
            Console.WriteLine(tup.Item3);
            Console.WriteLine(tup.Item4);
            Console.WriteLine(tup.Item5);
            Console.WriteLine(tup.Item6);
            Console.WriteLine(tup.Item7);
            return tup;
        }
        #endregion

        #region T, T
        /// <summary>
        /// Forwards to PrintSelected, which does both the null check and the write. A lambda such
        /// as x =&gt; x.Name binds here, while (x, i) =&gt; ... binds to the next overload. These
        /// Print overloads take a second argument, so they never clash with the argument-free Print
        /// above.
        /// </summary>
        public static (TOutput, TOutput) Print<T, TOutput>(this (T, T) tuple, Func<T, TOutput> selector) => tuple.PrintSelected(selector);

        /// <summary>
        /// Returns the projected tuple, built with positions 0 and 1 before the write. For example,
        /// (10, 10).Print((x, i) =&gt; x - i) writes "(10, 9)" and returns (10, 9).
        /// </summary>
        public static (TOutput, TOutput) Print<T, TOutput>(this (T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1));

            Console.Write(newTuple);
            return newTuple;
        }

        /// <summary>
        /// Forwards to PrintLineSelected.
        /// </summary>
        public static (TOutput, TOutput) PrintLine<T, TOutput>(this (T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLineSelected(selector);


        /// <summary>
        /// Unlike PrintLineBy, PrintEmptyLine here is called on the projected tuple that Print
        /// returns, and whatever it returns becomes the result. The selector null check happens
        /// inside Print.
        /// </summary>
        public static (TOutput, TOutput) PrintLine<T, TOutput>(this (T, T) tuple, Func<T, int, TOutput> selector)
            => tuple

            .Print(selector)
            .PrintEmptyLine()
            ;

        /// <summary>
        /// Forwards to PrintLinesSelected.
        /// </summary>
        public static (TOutput, TOutput) PrintLines<T, TOutput>(this (T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLinesSelected(selector);

        /// <summary>
        /// Projects both elements with positions 0 and 1 first and then writes them one per line. A
        /// failing selector therefore prints nothing.
        /// </summary>
        public static (TOutput, TOutput) PrintLines<T, TOutput>(this (T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1));

            Console.WriteLine(newTuple.Item1);
            Console.WriteLine(newTuple.Item2);
            return newTuple;
        }
        #endregion

        #region T, T, T
        /// <summary>
        /// Three-element Print with a one-argument selector, forwarding to PrintSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintSelected(selector);

        /// <summary>
        /// Index-aware three-element Print that returns the projection.
        /// </summary>
        public static (TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2));

            Console.Write(newTuple);
            return newTuple;
        }

        /// <summary>
        /// Forwards to the three-element PrintLineSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLineSelected(selector);


        /// <summary>
        /// Index-aware three-element PrintLine: Print, then PrintEmptyLine on the projected tuple.
        /// </summary>
        public static (TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T) tuple, Func<T, int, TOutput> selector) => tuple

            .Print(selector)
            .PrintEmptyLine()
            ;

        /// <summary>
        /// Forwards to the three-element PrintLinesSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLinesSelected(selector);

        /// <summary>
        /// Index-aware three-element PrintLines. All projections are computed before any line is
        /// written.
        /// </summary>
        public static (TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2));

            Console.WriteLine(newTuple.Item1);
            Console.WriteLine(newTuple.Item2);
            Console.WriteLine(newTuple.Item3);
            return newTuple;
        }
        #endregion

        #region T, T, T, T
        /// <summary>
        /// Four-element forwarder to PrintSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintSelected(selector);
        /// <summary>
        /// Index-aware four-element Print with positions 0 to 3.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3));

            Console.Write(newTuple);
            return newTuple;
        }

        /// <summary>
        /// Four-element forwarder to PrintLineSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLineSelected(selector);


        /// <summary>
        /// Index-aware four-element PrintLine, continuing on the projection.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T, T) tuple, Func<T, int, TOutput> selector)
        => tuple

            .Print(selector)
            .PrintEmptyLine()
            ;

        /// <summary>
        /// Four-element forwarder to PrintLinesSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLinesSelected(selector);

        /// <summary>
        /// Index-aware four-element PrintLines. It projects first and then writes four lines.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3));

            Console.WriteLine(newTuple.Item1);
            Console.WriteLine(newTuple.Item2);
            Console.WriteLine(newTuple.Item3);
            Console.WriteLine(newTuple.Item4);
            return newTuple;
        }
        #endregion


        #region T, T, T, T, T
        /// <summary>
        /// Five-element forwarder to PrintSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintSelected(selector);
        /// <summary>
        /// Index-aware five-element Print.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3), selector(tuple.Item5, 4));

            Console.Write(newTuple);
            return newTuple;
        }

        /// <summary>
        /// Five-element forwarder to PrintLineSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLineSelected(selector);


        /// <summary>
        /// Index-aware five-element PrintLine.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
            => tuple

            .Print(selector)
            .PrintEmptyLine()
            ;
        /// <summary>
        /// Five-element forwarder to PrintLinesSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLinesSelected(selector);

        /// <summary>
        /// Index-aware five-element PrintLines.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3), selector(tuple.Item5, 4));

            Console.WriteLine(newTuple.Item1);
            Console.WriteLine(newTuple.Item2);
            Console.WriteLine(newTuple.Item3);
            Console.WriteLine(newTuple.Item4);
            Console.WriteLine(newTuple.Item5);
            return newTuple;
        }
        #endregion

        #region T, T, T, T, T, T
        /// <summary>
        /// Six-element forwarder to PrintSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintSelected(selector);
        /// <summary>
        /// Index-aware six-element Print with positions 0 to 5.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3), selector(tuple.Item5, 4), selector(tuple.Item6, 5));

            Console.Write(newTuple);
            return newTuple;
        }

        /// <summary>
        /// Six-element forwarder to PrintLineSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLineSelected(selector);


        /// <summary>
        /// Index-aware six-element PrintLine.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
            => tuple

            .Print(selector)
            .PrintEmptyLine()
            ;

        /// <summary>
        /// Six-element forwarder to PrintLinesSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLinesSelected(selector);

        /// <summary>
        /// Index-aware six-element PrintLines.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3), selector(tuple.Item5, 4), selector(tuple.Item6, 5));

            Console.WriteLine(newTuple.Item1);
            Console.WriteLine(newTuple.Item2);
            Console.WriteLine(newTuple.Item3);
            Console.WriteLine(newTuple.Item4);
            Console.WriteLine(newTuple.Item5);
            Console.WriteLine(newTuple.Item6);
            return newTuple;
        }
        #endregion



        #region T, T, T, T, T, T, T

        /// <summary>
        /// Seven-element forwarder to PrintSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintSelected(selector);
        /// <summary>
        /// Index-aware seven-element Print with positions 0 to 6. The result is a seven-element
        /// tuple of selector outputs.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) Print<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }

            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3), selector(tuple.Item5, 4), selector(tuple.Item6, 5), selector(tuple.Item7, 6));

            Console.Write(newTuple);
            return newTuple;
        }

        /// <summary>
        /// Seven-element forwarder to PrintLineSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLineSelected(selector);


        /// <summary>
        /// Index-aware seven-element PrintLine. PrintEmptyLine acts on the projected tuple.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLine<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
            => tuple

            .Print(selector)
            .PrintEmptyLine()
            ;

        /// <summary>
        /// Seven-element forwarder to PrintLinesSelected.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, TOutput> selector) => tuple.PrintLinesSelected(selector);

        /// <summary>
        /// Index-aware seven-element PrintLines, the last overload. All seven selector calls must
        /// succeed before any output appears.
        /// </summary>
        public static (TOutput, TOutput, TOutput, TOutput, TOutput, TOutput, TOutput) PrintLines<T, TOutput>(this (T, T, T, T, T, T, T) tuple, Func<T, int, TOutput> selector)
        {
            if (selector == null)
            {
                ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
            }
            // Positions 0 through 6 match Item1 through Item7, and the selector runs once per
            // element in that order.
            var newTuple = (selector(tuple.Item1, 0), selector(tuple.Item2, 1), selector(tuple.Item3, 2), selector(tuple.Item4, 3), selector(tuple.Item5, 4), selector(tuple.Item6, 5), selector(tuple.Item7, 6));

            Console.WriteLine(newTuple.Item1);
            Console.WriteLine(newTuple.Item2);
            Console.WriteLine(newTuple.Item3);
            Console.WriteLine(newTuple.Item4);
            Console.WriteLine(newTuple.Item5);
            Console.WriteLine(newTuple.Item6);
            Console.WriteLine(newTuple.Item7);
            return newTuple;
        }
        #endregion

        #endregion


    }
}
