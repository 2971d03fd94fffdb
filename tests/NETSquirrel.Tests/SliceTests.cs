/*
 * Tests for SliceSpan, a from/to/step triple whose constructor requires the step to point from
 * "from" toward "to", and for the Slice extensions on IList. They cover clamping, the mapped and
 * OrEmpty variants, and null checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NETSquirrel.Extensions;
using Xunit;

namespace NETSquirrel.Tests
{
    public class SliceTests
    {
        /// <summary>
        /// Each value equals its index, so a slice's contents are the indexes it visits.
        /// </summary>
        private static readonly IList<int> Digits = Enumerable.Range(0, 10).ToList();

        [Fact]
        public void Slice_TakesEveryStepFromFirstIndexUpToLast()
        {
            // "to" is inclusive: 1, 4, 7. A pair means step 1, so (2, 4) gives 2, 3, 4.
            Assert.Equal(new[] { 1, 4, 7 }, Digits.Slice((1, 7, 3)));
            Assert.Equal(new[] { 2, 3, 4 }, Digits.Slice((2, 4)));
        }

        [Fact]
        public void SliceSpan_StepMustPointFromFromTowardTo()
        {
            // A zero step is an ArgumentException. A step pointing away from "to" is out of range,
            // as is -1 when from equals to, while +1 is accepted.
            Assert.Throws<ArgumentException>(() => new SliceSpan(1, 5, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => new SliceSpan(5, 5, -1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new SliceSpan(2, 9, -1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new SliceSpan(9, 2, 1));
            // The pair conversion goes through the same check, since its implied step of 1 points
            // away from 1.
            Assert.Throws<ArgumentOutOfRangeException>(() => { SliceSpan span = (3, 1); });
            Assert.Equal(1, new SliceSpan(5, 5, 1).Count);
            // Count is the number of indexes visited: 2, 5, 8 gives 3, and 9, 6, 3 gives 3.
            Assert.Equal(3, new SliceSpan(2, 9, 3).Count);
            Assert.Equal(3, new SliceSpan(9, 2, -3).Count);
        }

        [Fact]
        public void SliceSpan_EqualsByFromToAndStep_AndConvertsToTuples()
        {
            SliceSpan span = (1, 5, 2);
            Assert.True(span == new SliceSpan(1, 5, 2));
            Assert.True(span != new SliceSpan(1, 5, 1));
            // Equals(object) matches only another SliceSpan, not a tuple of the same numbers.
            Assert.False(span.Equals((object)(1, 5, 2)));
            (int from, int to, int step) triple = span;
            (int from, int to) pair = span;
            var (from, to) = span;
            Assert.Equal((1, 5, 2), triple);
            Assert.Equal((1, 5), pair);
            Assert.Equal((1, 5), (from, to));
        }

        [Fact]
        public void Slice_GoesDownWithNegativeStep_AndClampsOnlyTheFarEnd()
        {
            Assert.Equal(new[] { 8, 5, 2 }, Digits.Slice((8, 2, -3)));
            // 20 is clamped to the last index 9, giving 2 and 7. Going down, -4 is clamped to 0,
            // giving 1 and 0.
            Assert.Equal(new[] { 2, 7 }, Digits.Slice((2, 20, 5)));
            Assert.Equal(new[] { 1, 0 }, Digits.Slice((1, -4, -1)));
            // "from" is not clamped, so 12 throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => Digits.Slice((12, 2, -1)));
        }

        [Fact]
        public void SliceSelected_MapsTheSlice()
        {
            // From 9 going down by 2 the slice stops at 7, because 5 is past 6.
            Assert.Equal(new[] { "9", "7" }, Digits.SliceSelected((9, 6, -2), x => x.ToString()));
            Assert.Equal(new[] { 0, 20 }, Digits.SliceSelectedOrEmpty((0, 2, 2), x => x * 10));
        }

        [Fact]
        public void Slices_NullListThrowsOrGivesEmpty_NullSelectorAlwaysThrows()
        {
            IList<int> none = null;
            Assert.Equal("list", Assert.Throws<ArgumentNullException>(() => none.Slice((0, 1))).ParamName);
            Assert.Equal("list", Assert.Throws<ArgumentNullException>(() => none.SliceSelected((0, 1), x => x)).ParamName);
            Assert.Empty(none.SliceOrEmpty((0, 1)));
            Assert.Empty(none.SliceSelectedOrEmpty((0, 1), x => x));
            // The selector is checked before the list, so a null selector throws even when the
            // list is null.
            Assert.Equal("selector", Assert.Throws<ArgumentNullException>(() => none.SliceSelected<int, int>((0, 1), null)).ParamName);
            Assert.Equal("selector", Assert.Throws<ArgumentNullException>(() => none.SliceSelectedOrEmpty<int, int>((0, 1), null)).ParamName);
        }
    }
}
