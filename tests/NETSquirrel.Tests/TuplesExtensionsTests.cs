/*
 * Tests for reshaping value tuples and for printing them. Reshaping covers adding items,
 * concatenating tuples, and turning a tuple into a KeyValuePair or a sequence. Printing covers the
 * plain, Lines, selector, indexed-selector and By variants, all checked against captured output.
 */
using System;
using System.Collections.Generic;
using NETSquirrel.Extensions;
using Xunit;

namespace NETSquirrel.Tests
{
    public class TupleReshapeTests
    {
        [Fact]
        public void Tuples_GrowJoinAndTurnIntoPairsAndSequences()
        {
            // ToKeyValuePair uses the first item as the key.
            Assert.Equal(new KeyValuePair<int, string>(1, "a"), (1, "a").ToKeyValuePair());
            Assert.Equal((1, "a", true), (1, "a").Add(true));
            // AddFirst prepends the new item, while Add appends it.
            Assert.Equal((true, 1, "a"), (1, "a").AddFirst(true));
            Assert.Equal((1, 2, 3, 4, 5, 6, 7), (1, 2, 3, 4, 5, 6).Add(7));
            Assert.Equal((1, 2, "x", 'y'), (1, 2).Concat(("x", 'y')));
            // Concat joins the items in order, here reaching seven: five items plus two.
            Assert.Equal((1, 2, 3, 4, 5, 6, 7), (1, 2, 3, 4, 5).Concat((6, 7)));
            Assert.Equal(new[] { 1, 2, 3 }, (1, 2, 3).ToIEnumerable());
        }
    }

    [Collection("Console")]
    public class TuplePrintTests
    {
        [Fact]
        public void Print_WritesTuplesAndTheirSelections()
        {
            // Print writes "(a, b)" with no newline. PrintLines writes each item on its own line,
            // and a null item becomes an empty line.
            string output = ConsoleCapture.Run(() =>
            {
                (1, "a").Print();
                (1, 2, 3).PrintLine();
                ("a", (string)null).PrintLines();
                // A selector form writes and returns the mapped tuple. An indexed selector also
                // receives the position, so (5, 5) becomes (5, 6).
                Assert.Equal((10, 20), (1, 2).Print(x => x * 10));
                Assert.Equal((5, 6), (5, 5).PrintLine((x, i) => x + i));
                // A By form writes the mapped tuple but returns the source; with an index, (1, 2,
                // 3) prints as (0, 2, 6).
                Assert.Equal((1, 2), (1, 2).PrintBy(x => x * 10));
                (1, 2, 3).PrintLineBy((x, i) => x * i);
                (1, 2).PrintLinesBy(x => -x);
            });
            Assert.Equal("(1, a)(1, 2, 3)\na\n\n(10, 20)(5, 6)\n(10, 20)(0, 2, 6)\n-1\n-2\n", output);
        }

        [Fact]
        public void Print_SelectorFormsReturnMappedTuple_ByFormsReturnSource()
        {
            string output = ConsoleCapture.Run(() =>
            {
                Assert.Equal(("0", "1", "2"), (0, 1, 2).PrintLines(x => x.ToString()));
                Assert.Equal((0, 2), (0, 1).PrintLines((x, i) => x + i));
                Assert.Equal((0, 1), (0, 1).PrintLineBy(x => x + 1));
                Assert.Equal((0, 1), (0, 1).PrintLinesBy((x, i) => x * i));
#pragma warning disable CS0618
                // PrintLineSelected is marked obsolete, so its warning is suppressed here; it
                // still returns the mapped tuple.
                Assert.Equal((2, 4), (1, 2).PrintLineSelected(x => x * 2));
#pragma warning restore CS0618
            });
            Assert.Equal("0\n1\n2\n0\n2\n(1, 2)\n0\n1\n(2, 4)\n", output);
        }

        [Fact]
        public void Print_NullSelectorThrowsBeforeWriting()
        {
            Func<int, int> none = null;
            Func<int, int, int> noneIndexed = null;
            string output = ConsoleCapture.Run(() =>
            {
                // Each null selector throws before anything is written, which the empty output
                // confirms.
                Assert.Equal("selector", Assert.Throws<ArgumentNullException>(() => (1, 2).Print(none)).ParamName);
                Assert.Throws<ArgumentNullException>(() => (1, 2, 3).PrintLine(noneIndexed));
                Assert.Throws<ArgumentNullException>(() => (1, 2).PrintLineBy(none));
                Assert.Throws<ArgumentNullException>(() => (1, 2).PrintLinesBy(noneIndexed));
            });
            Assert.Equal("", output);
        }
    }
}
