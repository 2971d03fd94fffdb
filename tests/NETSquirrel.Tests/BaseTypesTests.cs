/*
 * Tests for the integer range helpers, Swap, and the Print and PrintLine extensions on base types,
 * pointers, StringBuilder and KeyValuePair. The print test runs inside ConsoleCapture and compares
 * the whole captured output against one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NETSquirrel.Extensions;
using NETSquirrel.Utils;
using Xunit;

namespace NETSquirrel.Tests
{
    public class RangeTests
    {
        [Fact]
        public void Ranges_CountBothEnds()
        {
            // Both borders are included, so 3.To(5) gives 3, 4 and 5.
            Assert.Equal(new[] { 3, 4, 5 }, 3.To(5));
            Assert.Equal(new[] { 5, 4, 3 }, 5.DownTo(3));
            // ToThis counts from zero to the receiver and walks downward for negatives: -2 gives
            // 0, -1, -2.
            Assert.Equal(new[] { 0, -1, -2 }, (-2).ToThis());
            Assert.Equal(new[] { 0, 1, 2 }, 2.ToThis());
            // Take(3) bounds the check to the first three items: 1, then 1+3, then 1+6.
            Assert.Equal(new[] { 1, 4, 7 }, 1.Stepped(3).Take(3));
            Assert.True(3.IsBetween(3, 3));
            int x = 1, y = 2;
            BaseTypesUtils.Swap(ref x, ref y);
            Assert.Equal((2, 1), (x, y));
        }

        [Fact]
        public void Ranges_ReversedBordersGiveNothing_ButIsBetweenAcceptsThem()
        {
            // Reversed borders make To and DownTo empty, while IsBetween accepts borders in either
            // order.
            Assert.Empty(5.To(3));
            Assert.Empty(1.DownTo(3));
            Assert.Equal(new[] { 0 }, 0.ToThis());
            Assert.True(5.IsBetween(10, 1));
            Assert.False(11.IsBetween(10, 1));
            Assert.False(0.IsBetween(1, 10));
        }
    }

    [Collection("Console")]
    public class PrintValueTests
    {
        [Fact]
        public void Print_WritesBaseTypesPointersBuildersAndPairs()
        {
            var pair = new KeyValuePair<string, int>("a", 1);
            string output = ConsoleCapture.Run(() =>
            {
                Assert.Equal(200, ((byte)200).Print());
                ((sbyte)-5).PrintLine();
                'c'.Print();
                true.PrintLine();
                1.5m.Print();
                ((short)-7).PrintLine();
                // Pointers print as lowercase hex without a prefix: 255 is "ff" and 4096 is
                // "1000".
                new IntPtr(255).Print();
                new UIntPtr(4096).PrintLine();
                new StringBuilder("sb").PrintLine();
                Assert.Equal(pair, pair.Print());
                pair.PrintLine();
            });
            // Print adds nothing after the value and PrintLine adds "\n". A pair prints as "[key,
            // value]", and 1.5m prints as "1.5" because ConsoleCapture sets the invariant culture.
            Assert.Equal("200-5\nc" + "True\n1.5-7\nff1000\nsb\n[a, 1][a, 1]\n", output);
            Assert.Equal(("a", 1), pair.ToTuple());
        }
    }
}
