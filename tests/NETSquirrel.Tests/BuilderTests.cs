/*
 * Tests for the array and matrix builders: index-based, seed-and-next and fill-aware generators,
 * filled and random creators, and the order in which their arguments are checked. Several cases
 * use selectors that throw, to prove those selectors are never called.
 */
using System;
using System.Linq;
using NETSquirrel.Extensions;
using NETSquirrel.Utils;
using Xunit;

namespace NETSquirrel.Tests
{
    public class ArrayBuilderTests
    {
        [Fact]
        public void Arrays_AreGeneratedFilledAndDrawn()
        {
            // The last argument shifts the index passed to the selector, so indexes 1, 2 and 3
            // give 1, 4 and 9.
            Assert.Equal(new[] { 1, 4, 9 }, ArraysUtils.GenerateArray(3, i => i * i, 1));
            // The seed is the first item, and each later item is next applied to the one before
            // it: 1, 2, 4, 8.
            Assert.Equal(new[] { 1, 2, 4, 8 }, ArraysUtils.GenerateArray(4, 1, x => x * 2));
            // This selector reads the array being built, so the earlier items must already be set
            // when index i is filled: 1, then 1*3, then 3*3.
            Assert.Equal(new[] { 1, 3, 9 }, ArraysUtils.GenerateArray<int>(3, (a, i) => i == 0 ? 1 : a[i - 1] * 3));
            Assert.Equal(new[] { "x", "x" }, ArraysUtils.CreateFilledArray(2, "x"));
            int[] ints = ArraysUtils.CreateRandomIntArray(50, 5, 8);
            Assert.Equal(50, ints.Length);
            // Ints stay in 5..7 for the borders 5 and 8, so the upper border is excluded; the
            // float check allows both borders.
            Assert.All(ints, x => Assert.InRange(x, 5, 7));
            float[] floats = ArraysUtils.CreateRandomFloatArray(50, -1f, 1f);
            Assert.All(floats, x => Assert.InRange(x, -1f, 1f));
            // With equal borders the float Next returns that border.
            Assert.Equal(2f, new Random().Next(2f, 2f));
        }

        [Fact]
        public void Arrays_CheckCountBeforeSelectorAndBorders()
        {
            // The throwing next shows it is never called for count 0, and not for count 1 either,
            // where only the seed 7 comes back.
            Assert.Empty(ArraysUtils.GenerateArray(0, 7, x => throw new InvalidOperationException()));
            Assert.Equal(new[] { 7 }, ArraysUtils.GenerateArray(1, 7, x => throw new InvalidOperationException()));
            // The null selector goes unreported here, so count is checked before the selector.
            Assert.Equal("count", Assert.Throws<ArgumentOutOfRangeException>(() => ArraysUtils.GenerateArray<int>(-1, (Func<int, int>)null)).ParamName);
            Assert.Equal("selector", Assert.Throws<ArgumentNullException>(() => ArraysUtils.GenerateArray<int>(1, (Func<int[], int, int>)null)).ParamName);
            Assert.Equal("next", Assert.Throws<ArgumentNullException>(() => ArraysUtils.GenerateArray(1, 0, null)).ParamName);
            Assert.Equal("count", Assert.Throws<ArgumentOutOfRangeException>(() => ArraysUtils.CreateRandomIntArray(-1, 2, 1)).ParamName);
            // A low border above the high one is reported against "low".
            Assert.Equal("low", Assert.Throws<ArgumentOutOfRangeException>(() => ArraysUtils.CreateRandomFloatArray(1, 2f, 1f)).ParamName);
            Assert.Equal("low", Assert.Throws<ArgumentOutOfRangeException>(() => new Random().Next(2f, 1f)).ParamName);
            Assert.Equal("count", Assert.Throws<ArgumentOutOfRangeException>(() => ArraysUtils.CreateFilledArray(-1, 0)).ParamName);
        }
    }

    public class MatrixBuilderTests
    {
        [Fact]
        public void Matrices_AreGeneratedFilledAndDrawn()
        {
            // Offsets 1 and 1 shift both indexes, so cell [0,0] receives r=1, c=1 and holds 11.
            int[,] offset = MatricesUtils.GenerateMatrix(2, 3, (r, c) => r * 10 + c, 1, 1);
            Assert.Equal(new[,] { { 11, 12, 13 }, { 21, 22, 23 } }, offset);
            // The first column holds r+1 and each later cell doubles its left neighbour, which
            // requires row-by-row, left-to-right filling by default.
            int[,] doubling = MatricesUtils.GenerateMatrix<int>(2, 3, (m, r, c) => c == 0 ? r + 1 : m[r, c - 1] * 2);
            Assert.Equal(new[,] { { 1, 2, 4 }, { 2, 4, 8 } }, doubling);
            Assert.Equal(new[,] { { 'x', 'x' } }, MatricesUtils.CreateFilledMatrix(1, 2, 'x'));
            int[,] ints = MatricesUtils.CreateRandomIntMatrix(4, 5, -3, 3);
            Assert.Equal((4, 5), (ints.GetLength(0), ints.GetLength(1)));
            Assert.All(ints.Cast<int>(), x => Assert.InRange(x, -3, 2));
            Assert.All(MatricesUtils.CreateRandomFloatMatrix(4, 5, 0.5f, 1f).Cast<float>(), x => Assert.InRange(x, 0.5f, 1f));
        }

        [Fact]
        public void GenerateMatrix_ByColumnsSeesTheColumnAbove()
        {
            // With false the matrix is filled by columns. The top row holds c+1 and each lower
            // cell adds 10 to the cell above it.
            int[,] byColumns = MatricesUtils.GenerateMatrix<int>(3, 2, (m, r, c) => r == 0 ? c + 1 : m[r - 1, c] + 10, false);
            Assert.Equal(new[,] { { 1, 2 }, { 11, 12 }, { 21, 22 } }, byColumns);
            int calls = 0;
            // The counter records the order of calls. Row order gives 0..3 across each row, and
            // column order continues with 4..7 down each column, so [0,1] is 6.
            int[,] byRowsOrder = MatricesUtils.GenerateMatrix<int>(2, 2, (m, r, c) => calls++);
            int[,] byColumnsOrder = MatricesUtils.GenerateMatrix<int>(2, 2, (m, r, c) => calls++, false);
            Assert.Equal(new[,] { { 0, 1 }, { 2, 3 } }, byRowsOrder);
            Assert.Equal(new[,] { { 4, 6 }, { 5, 7 } }, byColumnsOrder);
        }

        [Fact]
        public void Matrices_CheckRowsThenColumnsThenSelectorOrBorders()
        {
            Assert.Equal("rowsCount", Assert.Throws<ArgumentOutOfRangeException>(() => MatricesUtils.GenerateMatrix<int>(-1, -1, (Func<int, int, int>)null)).ParamName);
            Assert.Equal("columnsCount", Assert.Throws<ArgumentOutOfRangeException>(() => MatricesUtils.GenerateMatrix<int>(0, -1, (Func<int[,], int, int, int>)null)).ParamName);
            Assert.Equal("selector", Assert.Throws<ArgumentNullException>(() => MatricesUtils.GenerateMatrix<int>(0, 0, (Func<int, int, int>)null)).ParamName);
            Assert.Equal("columnsCount", Assert.Throws<ArgumentOutOfRangeException>(() => MatricesUtils.CreateRandomIntMatrix(1, -1, 2, 1)).ParamName);
            Assert.Equal("low", Assert.Throws<ArgumentOutOfRangeException>(() => MatricesUtils.CreateRandomFloatMatrix(1, 1, 2f, 1f)).ParamName);
            Assert.Equal("rowsCount", Assert.Throws<ArgumentOutOfRangeException>(() => MatricesUtils.CreateFilledMatrix(-1, 1, 0)).ParamName);
            // Zero rows yields an empty matrix without calling the throwing selector, even with
            // three columns.
            Assert.Empty(MatricesUtils.GenerateMatrix<int>(0, 3, (r, c) => throw new InvalidOperationException()));
        }
    }
}
