/*
 * Tests for the console readers of single values, arrays, matrices and tuples. Each reader writes
 * its prompt without a newline and then parses one input line. When an ExceptionHandler is given,
 * a parse failure goes to it and default values come back. When none is given, the failure reaches
 * the caller. Argument errors always go straight to the caller.
 */
using System;
using System.Collections.Generic;
using NETSquirrel.Utils;
using Xunit;

namespace NETSquirrel.Tests
{
    [Collection("Console")]
    public class ReadValueTests
    {
        [Fact]
        public void Read_ShowsThePromptThenParsesTheLine()
        {
            int number = 0;
            string name = null;
            // The second argument is the text fed to Console.In, one line for each read.
            string output = ConsoleCapture.Run(() =>
            {
                number = BaseTypesUtils.ReadInt("count: ");
                name = BaseTypesUtils.ReadString("name? ");
                // " TRUE " parses, so the surrounding spaces and the letter case are ignored.
                Assert.True(BaseTypesUtils.ReadBool());
                Assert.Equal(-2.5, BaseTypesUtils.ReadDouble());
            }, "42\nJohn Smith\n TRUE \n-2.5\n");
            // Only the two prompts appear; ReadBool and ReadDouble are called without a prompt and
            // write nothing.
            Assert.Equal("count: name? ", output);
            Assert.Equal((42, "John Smith"), (number, name));
        }

        [Fact]
        public void Read_RejectsBadOrOutOfRangeText()
        {
            ConsoleCapture.Run(() =>
            {
                // Each line fails in turn: 300 overflows a byte, "yes" is not a bool, and -1
                // overflows a uint.
                Assert.Throws<OverflowException>(() => BaseTypesUtils.ReadByte());
                Assert.Throws<FormatException>(() => BaseTypesUtils.ReadBool());
                Assert.Throws<OverflowException>(() => BaseTypesUtils.ReadUInt());
            }, "300\nyes\n-1\n");
        }
    }

    [Collection("Console")]
    public class ReadArrayTests
    {
        [Fact]
        public void ReadArray_PromptsEachItem()
        {
            int[] items = null;
            // The prompt function receives each index from 0, and every prompt is written before
            // its line is read.
            string output = ConsoleCapture.Run(() => items = ArraysUtils.ReadIntArray(3, i => "#" + i + "="), "4\n5\n6\n");
            Assert.Equal("#0=#1=#2=", output);
            Assert.Equal(new[] { 4, 5, 6 }, items);
            string[] words = null;
            output = ConsoleCapture.Run(() => words = ArraysUtils.ReadStringArray(2), "a b\n\n");
            // The default prompt is "item {0}:" with no trailing space. The empty second line
            // comes back as an empty string.
            Assert.Equal("item 0:item 1:", output);
            Assert.Equal(new[] { "a b", "" }, words);
        }

        [Fact]
        public void ReadArray_HandlerGetsTheFailureAndZerosComeBack()
        {
            var caught = new List<Exception>();
            int[] items = null;
            // Only "abc" fails, yet the whole result is zeros, including the 1 that parsed, so a
            // failure discards the items read so far.
            ConsoleCapture.Run(() => items = ArraysUtils.ReadIntArray(2, caught.Add), "1\nabc\n");
            Assert.IsType<FormatException>(Assert.Single(caught));
            Assert.Equal(new[] { 0, 0 }, items);
            ConsoleCapture.Run(() => Assert.Equal(new[] { 1.5m }, ArraysUtils.ReadDecimalArray(1, caught.Add, i => "d{0}")), "1.5\n");
            // A successful read never calls the handler, so the count stays at one.
            Assert.Single(caught);
            // With a null handler the FormatException propagates to the caller.
            ConsoleCapture.Run(() => Assert.Throws<FormatException>(() => ArraysUtils.ReadIntArray(2, (ExceptionHandler)null)), "1\nabc\n");
        }

        [Fact]
        public void ReadArray_ArgumentErrorsReachTheCallerNotTheHandler()
        {
            // This handler throws InvalidOperationException, so any argument error routed through
            // it would surface as that type instead of the expected ones.
            ExceptionHandler fail = e => throw new InvalidOperationException();
            Assert.Equal("count", Assert.Throws<ArgumentOutOfRangeException>(() => ArraysUtils.ReadIntArray(-1, fail)).ParamName);
            Assert.Equal("promptFormat", Assert.Throws<ArgumentNullException>(() => ArraysUtils.ReadLongArray(1, fail, (string)null)).ParamName);
            Assert.Equal("count", Assert.Throws<ArgumentOutOfRangeException>(() => ArraysUtils.ReadBoolArray(-1, (Func<int, string>)null)).ParamName);
            Assert.Equal("promptFormat", Assert.Throws<ArgumentNullException>(() => ArraysUtils.ReadCharArray(0, (string)null)).ParamName);
        }
    }

    [Collection("Console")]
    public class ReadMatrixTests
    {
        [Fact]
        public void ReadMatrix_FillsRowByRow()
        {
            int[,] matrix = null;
            // The format receives the row and then the column, and rows are read in order.
            string output = ConsoleCapture.Run(() => matrix = MatricesUtils.ReadIntMatrix(2, 2, true, "({0},{1})"), "1\n2\n3\n4\n");
            Assert.Equal("(0,0)(0,1)(1,0)(1,1)", output);
            Assert.Equal(new[,] { { 1, 2 }, { 3, 4 } }, matrix);
        }

        [Fact]
        public void ReadMatrix_ByColumnsAsksDownEachColumn()
        {
            string[,] matrix = null;
            // With false the prompts walk down each column, so "a" and "b" fill column 0.
            string output = ConsoleCapture.Run(() => matrix = MatricesUtils.ReadStringMatrix(2, 2, (r, c) => r + "/" + c + " ", false), "a\nb\nc\nd\n");
            Assert.Equal("0/0 1/0 0/1 1/1 ", output);
            Assert.Equal(new[,] { { "a", "c" }, { "b", "d" } }, matrix);
        }

        [Fact]
        public void ReadMatrix_HandlerGetsTheFailureAndDefaultsComeBack()
        {
            var caught = new List<Exception>();
            bool[,] matrix = null;
            // "maybe" fails on the second cell, and the whole matrix comes back as false.
            ConsoleCapture.Run(() => matrix = MatricesUtils.ReadBoolMatrix(1, 2, caught.Add), "true\nmaybe\n");
            Assert.IsType<FormatException>(Assert.Single(caught));
            Assert.Equal(new[,] { { false, false } }, matrix);
            ConsoleCapture.Run(() => Assert.Equal(new ushort[,] { { 7 } }, MatricesUtils.ReadUShortMatrix(1, 1, caught.Add, (r, c) => "", false)), "7\n");
            ConsoleCapture.Run(() => Assert.Throws<OverflowException>(() => MatricesUtils.ReadByteMatrix(1, 1, (ExceptionHandler)null)), "256\n");
            Assert.Equal("columnsCount", Assert.Throws<ArgumentOutOfRangeException>(() => MatricesUtils.ReadIntMatrix(0, -1, caught.Add)).ParamName);
            Assert.Equal("promptFormat", Assert.Throws<ArgumentNullException>(() => MatricesUtils.ReadIntMatrix(1, 1, true, null)).ParamName);
            Assert.Single(caught);
        }
    }

    [Collection("Console")]
    public class ReadTupleTests
    {
        [Fact]
        public void ReadTuple_PromptsEachItemInOrder()
        {
            (decimal, decimal, decimal) triple = default;
            // {0} in the format is replaced by the item's position, 0 to 2.
            string output = ConsoleCapture.Run(() => triple = TuplesUtils.ReadDecimalTuple3("v{0}? "), "1.5\n2\n-3\n");
            Assert.Equal("v0? v1? v2? ", output);
            Assert.Equal((1.5m, 2m, -3m), triple);
            output = ConsoleCapture.Run(() => Assert.Equal(("x", "y"), TuplesUtils.ReadStringTuple2(i => "id_" + i + " ")), "x\ny\n");
            Assert.Equal("id_0 id_1 ", output);
        }

        [Fact]
        public void ReadTuple_HandlerGetsTheFailureAndDefaultComesBack()
        {
            var caught = new List<Exception>();
            // The second item fails, and the result is the default (0, 0), not (1, 0).
            ConsoleCapture.Run(() => Assert.Equal(((short)0, (short)0), TuplesUtils.ReadShortTuple2(caught.Add)), "1\nx\n");
            Assert.IsType<FormatException>(Assert.Single(caught));
            ConsoleCapture.Run(() => Assert.Equal((1L, 2L, 3L), TuplesUtils.ReadLongTuple3(caught.Add, i => "")), "1\n2\n3\n");
            ConsoleCapture.Run(() => Assert.Throws<FormatException>(() => TuplesUtils.ReadIntTuple2((ExceptionHandler)null)), "x\n");
            Assert.Equal("promptFormat", Assert.Throws<ArgumentNullException>(() => TuplesUtils.ReadBoolTuple2(caught.Add, (string)null)).ParamName);
            Assert.Single(caught);
        }

        [Fact]
        public void RandomTuples_StayWithinTheirBorders()
        {
            // The upper int border is excluded, so borders -2 and -1 can only give -2 in every
            // slot.
            var (a, b) = TuplesUtils.CreateRandomIntTuple2(3, 5);
            var (c, d, e) = TuplesUtils.CreateRandomIntTuple3(-2, -1);
            Assert.All(new[] { a, b }, x => Assert.InRange(x, 3, 4));
            Assert.Equal((-2, -2, -2), (c, d, e));
            var (f, g) = TuplesUtils.CreateRandomFloatTuple2(1f, 2f);
            var (h, i, j) = TuplesUtils.CreateRandomFloatTuple3(-1f, 0f);
            // Float items may take any value from the lower to the upper border inclusive.
            Assert.All(new[] { f, g }, x => Assert.InRange(x, 1f, 2f));
            Assert.All(new[] { h, i, j }, x => Assert.InRange(x, -1f, 0f));
        }
    }
}
