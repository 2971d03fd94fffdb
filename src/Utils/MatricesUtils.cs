/*
 * Builds rectangular two-dimensional arrays in four ways: from a cell selector, from random
 * values, from one repeated value, and by reading every cell through the BaseTypesUtils readers.
 * Each method first checks that both counts are non-negative, and most also check the selector or
 * prompt for null, all through ExceptionThrowerHelper. It then allocates an array of the requested
 * shape and fills it with nested loops over zero-based indices. The byRows flag picks row-major or
 * column-major visiting order. The ExceptionHandler overloads call the matching plain reader and,
 * on failure, give the exception to the handler and return an all-default array.
 */
using NETSquirrel.Extensions;
using NETSquirrel.Helpers;
using System;

namespace NETSquirrel.Utils
{
    public static class MatricesUtils
    {
		/// <summary>
		/// Calls selector once per cell in row-major order and stores each result at the zero-based
		/// position [row, column]. The selector itself receives indices shifted by rowFirstIndex
		/// and columnFirstIndex. The offsets change only the arguments, never the array shape.
		/// Example: rowsCount 2, columnsCount 3, both offsets 1, and selector (r, c) =&gt; r * c
		/// give rows {1, 2, 3} and {2, 4, 6}. With either count zero the result is empty and
		/// selector is never invoked.
		/// </summary>
		public static T[,] GenerateMatrix<T>(int rowsCount, int columnsCount, Func<int, int, T> selector, int rowFirstIndex = 0, int columnFirstIndex = 0)
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (selector == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
				}

				var result = new T[rowsCount, columnsCount];
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						// If selector throws part way through, the exception leaves the method and
						// the partly filled array is never returned, because the return comes only
						// after both loops complete.
						result[row, column] = selector(row + rowFirstIndex, column + columnFirstIndex);
					}
				}

				return result;
			}

		/// <summary>
		/// Unlike the offset overload, this selector also receives the array being built, so a cell
		/// can be derived from cells already written; unvisited cells still hold default(T).
		/// Example on a 3x3 array: selector (m, r, c) =&gt; r == 0 || c == 0 ? 1 : m[r - 1, c] +
		/// m[r, c - 1] has its upper and left neighbours filled in both orders. It yields rows {1,
		/// 1, 1}, {1, 2, 3} and {1, 3, 6}.
		/// </summary>
		public static T[,] GenerateMatrix<T>(int rowsCount, int columnsCount, Func<T[,], int, int, T> selector, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (selector == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_Selector(nameof(selector));
			}

			var result = new T[rowsCount, columnsCount];
			// In row-major order, the cells to the right in the current row and every cell of
			// later rows are still default(T) when selector runs.
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						// The same array instance is passed on every call. Anything the selector
						// writes into a cell that has not been visited yet is overwritten when the
						// loop reaches that cell.
						result[row, column] = selector(result, row, column);
					}
				}
			}
			else
			{
				// In column-major order, all earlier columns and the cells above in the current
				// column are already written. A selector that reads m[r - 1, c + 1] sees a real
				// value in row order but default(T) here.
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						result[row, column] = selector(result, row, column);
					}
				}
			}

			return result;
		}

        #region Random Matrices

        /// <summary>
        /// Fills every cell with its own call RandomHelper.random.Next(low, high), row by row. The
        /// defaults span 0 to Int32.MaxValue. Whether high itself can appear, and what happens when
        /// low equals high, is decided by that Next call, not here.
        /// </summary>
        public static int[,] CreateRandomIntMatrix(int rowsCount, int columnsCount, int low = 0, int high = Int32.MaxValue)
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				// This comparison only orders the bounds, so low == high passes it. Example: low
				// 5, high 5 is accepted, and low 6, high 5 goes to ExceptionThrowerHelper.
				if (low > high)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_WrongRelationBetweenBorders(nameof(low), nameof(high));
				}

				var matrix = new int[rowsCount, columnsCount];

				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						// Each cell gets a separate draw, so neighbouring cells are not related to
						// one another.
						matrix[row, column] = RandomHelper.random.Next(low, high);
					}
				}

				return matrix;
			}

			/// <summary>
			/// Float version of CreateRandomIntMatrix, with the same checks and visiting order. The
			/// bounds default to 0 and float.MaxValue and go straight to the float Next(low, high)
			/// call.
			/// </summary>
			public static float[,] CreateRandomFloatMatrix(int rowsCount, int columnsCount, float low = 0, float high = float.MaxValue)
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				// A NaN bound makes low > high false, because every comparison with NaN is false,
				// so NaN bounds pass this check and reach Next unchanged.
				if (low > high)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_WrongRelationBetweenBorders(nameof(low), nameof(high));
				}

				var matrix = new float[rowsCount, columnsCount];

				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						// The float overload of Next on RandomHelper.random produces the value;
						// this method neither clamps nor rounds it.
						matrix[row, column] = RandomHelper.random.Next(low, high);
					}
				}

				return matrix;
			}

			#endregion

		/// <summary>
		/// Writes the same value into every cell after the count checks. For a reference type T,
		/// every cell holds the same reference, so a change made to the object through one cell
		/// shows through all of them. For a value type, each cell holds its own copy.
		/// </summary>
		public static T[,] CreateFilledMatrix<T>(int rowsCount, int columnsCount, T value)
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				var matrix = new T[rowsCount, columnsCount];

				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						// The loop runs even when value equals default(T), in which case it only
						// rewrites what the allocation already put there.
						matrix[row, column] = value;
					}
				}

				return matrix;
			}

			#region Promt Reading Matrices

			/// <summary>
			/// Fills a bool array with one BaseTypesUtils.ReadBool call per cell. The prompt is
			/// String.Format(promptFormat, row, column) with zero-based indices, so with the
			/// default format, row 1, column 2 is asked as "item (1, 2):". A format containing {2}
			/// or higher makes String.Format throw FormatException at the first cell. A format with
			/// no placeholders repeats the same prompt for every cell.
			/// </summary>
			public static bool[,] ReadBoolMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new bool[rowsCount, columnsCount];
				// For a 2x2 array, row order asks (0,0), (0,1), (1,0), (1,1), while column order
				// asks (0,0), (1,0), (0,1), (1,1). Only the asking order differs; each answer
				// lands in the same cell either way.
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadBool(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadBool(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// The delegate is called per cell to produce a format string, and that string is then
		/// formatted again with row and column, so it may still use {0} and {1}. Example: (r, c)
		/// =&gt; r == c ? "diagonal {0}:" : "item ({0}, {1}):" asks "diagonal 1:" at cell (1, 1).
		/// Literal braces in the returned text must be doubled, and a null return makes
		/// String.Format throw ArgumentNullException.
		/// </summary>
		public static bool[,] ReadBoolMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new bool[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadBool(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadBool(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

			/// <summary>
			/// Byte version of the format-string reader, with values from BaseTypesUtils.ReadByte.
			/// For a 1x3 array, byRows false visits (0,0), (0,1), (0,2), the same sequence as row
			/// order, because each column has only one row.
			/// </summary>
			public static byte[,] ReadByteMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new byte[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadByte(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadByte(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Byte version of the delegate-prompt reader. The delegate runs once for each cell, just
		/// before that cell's ReadByte call. When every read succeeds, a counting delegate on a 2x3
		/// array is called exactly 6 times.
		/// </summary>
		public static byte[,] ReadByteMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new byte[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadByte(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadByte(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Sbyte version, with values from BaseTypesUtils.ReadSByte. With rowsCount or columnsCount
		/// zero the loops never run and no prompt is formatted, yet promptFormat is still checked
		/// for null. A 0x5 request returns an empty array of that shape.
		/// </summary>
		public static sbyte[,] ReadSByteMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new sbyte[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadSByte(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadSByte(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Sbyte version of the delegate-prompt reader. On a 3-row array in column order the
		/// delegate receives (0,0), (1,0), (2,0), (0,1), and so on. The indices are zero-based
		/// whichever order is chosen.
		/// </summary>
		public static sbyte[,] ReadSByteMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new sbyte[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadSByte(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadSByte(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Char version, with values from BaseTypesUtils.ReadChar. Argument {0} is always the row
		/// and {1} always the column, so the format "[{1},{0}]" asks for row 2, column 0 as
		/// "[0,2]".
		/// </summary>
		public static char[,] ReadCharMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new char[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadChar(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadChar(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Char version of the delegate-prompt reader. The returned text is formatted again, so a
		/// delegate returning "{x}" makes String.Format throw FormatException before ReadChar is
		/// reached for that cell.
		/// </summary>
		public static char[,] ReadCharMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new char[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadChar(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadChar(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Decimal version, with values from BaseTypesUtils.ReadDecimal. Standard composite
		/// formatting applies to the indices, so "row {0:D2}, col {1:D2}:" asks for row 3, column
		/// 10 as "row 03, col 10:".
		/// </summary>
		public static decimal[,] ReadDecimalMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new decimal[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadDecimal(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadDecimal(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Decimal version of the delegate-prompt reader. A delegate built with interpolation, such
		/// as (r, c) =&gt; $"item ({r + 1}, {c + 1}):", shows one-based positions. Its result has
		/// no braces left, so the second formatting pass leaves it unchanged and cell (0, 0) is
		/// asked as "item (1, 1):".
		/// </summary>
		public static decimal[,] ReadDecimalMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new decimal[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadDecimal(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadDecimal(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Double version, with values from BaseTypesUtils.ReadDouble. An exception from the reader
		/// ends the loops at once. It propagates to the caller, and the answers already stored are
		/// lost with the unreturned array.
		/// </summary>
		public static double[,] ReadDoubleMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new double[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadDouble(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadDouble(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Double version of the delegate-prompt reader. Because the delegate runs right before
		/// each read, it can vary the text by position. A constant string without {0} or {1} gives
		/// identical prompts for every cell.
		/// </summary>
		public static double[,] ReadDoubleMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new double[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadDouble(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadDouble(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Float version, with values from BaseTypesUtils.ReadFloat. The number of prompts is
		/// always rowsCount * columnsCount when all reads succeed; for example, 4x5 gives 20
		/// prompts.
		/// </summary>
		public static float[,] ReadFloatMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new float[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadFloat(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadFloat(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Float version of the delegate-prompt reader. In column order the delegate's calls walk
		/// down each column before moving right, so a delegate that tracks the last column it saw
		/// changes value only columnsCount times.
		/// </summary>
		public static float[,] ReadFloatMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new float[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadFloat(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadFloat(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Int version, with values from BaseTypesUtils.ReadInt. Alignment items also work in the
		/// format; "[{0,3}][{1,3}]" asks for row 7, column 12 as "[  7][ 12]".
		/// </summary>
		public static int[,] ReadIntMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new int[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadInt(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadInt(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Int version of the delegate-prompt reader. The delegate is invoked for a cell only after
		/// every earlier cell has been read successfully, so its calls stop at the first failing
		/// read.
		/// </summary>
		public static int[,] ReadIntMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new int[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadInt(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadInt(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Uint version, with values from BaseTypesUtils.ReadUInt. The count checks run before
		/// allocation, so a negative count goes to ExceptionThrowerHelper before any array is
		/// created or any prompt is shown.
		/// </summary>
		public static uint[,] ReadUIntMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new uint[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadUInt(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadUInt(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Uint version of the delegate-prompt reader. A null delegate is handed to
		/// ExceptionThrowerHelper before allocation, so it is reported even when both counts are
		/// zero.
		/// </summary>
		public static uint[,] ReadUIntMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new uint[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadUInt(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadUInt(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Long version, with values from BaseTypesUtils.ReadLong. A format that uses only {1},
		/// such as "column {1}:", gives every cell of one column the same prompt.
		/// </summary>
		public static long[,] ReadLongMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new long[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadLong(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadLong(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Long version of the delegate-prompt reader. Both indices are always passed as format
		/// arguments even if the returned text ignores them, since extra String.Format arguments
		/// are allowed.
		/// </summary>
		public static long[,] ReadLongMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new long[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadLong(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadLong(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Ulong version, with values from BaseTypesUtils.ReadULong. The array is filled in place
		/// and returned only after every cell has been read.
		/// </summary>
		public static ulong[,] ReadULongMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new ulong[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadULong(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadULong(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Ulong version of the delegate-prompt reader. A delegate returning "value {0}{1}:" asks
		/// for row 1, column 4 as "value 14:". The two indices are simply concatenated, so rows and
		/// columns of more than one digit become hard to tell apart.
		/// </summary>
		public static ulong[,] ReadULongMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new ulong[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadULong(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadULong(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Short version, with values from BaseTypesUtils.ReadShort. In row order the first prompt
		/// after row r finishes is (r + 1, 0), so each row is asked in full before the next one
		/// starts.
		/// </summary>
		public static short[,] ReadShortMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new short[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadShort(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadShort(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Short version of the delegate-prompt reader. The delegate's result is used for a single
		/// cell only and is not cached, so the delegate may return different text on every call.
		/// </summary>
		public static short[,] ReadShortMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new short[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadShort(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadShort(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// Ushort version, with values from BaseTypesUtils.ReadUShort. Prompt indices are the array
		/// indices themselves, starting at 0, with no offset as in the offset GenerateMatrix.
		/// </summary>
		public static ushort[,] ReadUShortMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new ushort[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadUShort(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadUShort(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// Ushort version of the delegate-prompt reader. The delegate receives (row, column) in
		/// that order for every cell, which matches the array's [row, column] layout.
		/// </summary>
		public static ushort[,] ReadUShortMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new ushort[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadUShort(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadUShort(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}

		/// <summary>
		/// String version, with values from BaseTypesUtils.ReadString. Each cell holds exactly what
		/// that reader returns, with no trimming or conversion here.
		/// </summary>
		public static string[,] ReadStringMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new string[rowsCount, columnsCount];
				if (byRows)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						for (var column = 0; column < columnsCount; column++)
						{
							matrix[row, column] = BaseTypesUtils.ReadString(String.Format(promptFormat, row, column));
						}
					}
				}
				else
				{
					for (var column = 0; column < columnsCount; column++)
					{
						for (var row = 0; row < rowsCount; row++)
						{
							matrix[row, column] = BaseTypesUtils.ReadString(String.Format(promptFormat, row, column));
						}
					}
				}

				return matrix;
			}

		/// <summary>
		/// String version of the delegate-prompt reader. The only checks before the loops are the
		/// two counts, then each cell is asked in the chosen order.
		/// </summary>
		public static string[,] ReadStringMatrix(int rowsCount, int columnsCount, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			var matrix = new string[rowsCount, columnsCount];
			if (byRows)
			{
				for (var row = 0; row < rowsCount; row++)
				{
					for (var column = 0; column < columnsCount; column++)
					{
						matrix[row, column] = BaseTypesUtils.ReadString(String.Format(promptFormat(row, column), row, column));
					}
				}
			}
			else
			{
				for (var column = 0; column < columnsCount; column++)
				{
					for (var row = 0; row < rowsCount; row++)
					{
						matrix[row, column] = BaseTypesUtils.ReadString(String.Format(promptFormat(row, column), row, column));
					}
				}
			}

			return matrix;
		}
		#endregion

		#region Exception handled Reading Matrices

		/// <summary>
		/// Wraps the format-string ReadBoolMatrix. The checks run outside the try, so their outcome
		/// never reaches handler. If reading throws and handler is null, throw; rethrows the
		/// original exception with its stack trace. Otherwise handler receives it and the
		/// pre-allocated all-false array is returned, so a 2x2 read that fails on the third answer
		/// yields four false values. A bare null as the third argument matches both this overload
		/// and the delegate-prompt reader, so a call must cast it.
		/// </summary>
		public static bool[,] ReadBoolMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				// Allocated before the try so that a handled failure still returns an array of the
				// requested size rather than null.
				var matrix = new bool[rowsCount, columnsCount];
				try
				{
					// The assignment happens only when the inner read returns normally. After an
					// exception, matrix still refers to the pre-allocated array, not to the inner
					// reader's partly filled one.
					matrix = ReadBoolMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					// If handler itself throws, its exception leaves this method in place of the
					// original one.
					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Delegate-prompt form of the handled bool reader. A null returned by promptFormat raises
		/// ArgumentNullException inside the inner reader, and that exception is caught here and
		/// given to handler like any read failure.
		/// </summary>
		public static bool[,] ReadBoolMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new bool[rowsCount, columnsCount];
			try
			{
				matrix = ReadBoolMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled byte reader. catch (Exception) takes every exception type, so a format
		/// containing {2} also ends in handler and returns an all-zero array.
		/// </summary>
		public static byte[,] ReadByteMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new byte[rowsCount, columnsCount];
				try
				{
					matrix = ReadByteMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled byte reader with a delegate prompt. Reading stops at the first exception, so
		/// handler is invoked at most once per call.
		/// </summary>
		public static byte[,] ReadByteMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new byte[rowsCount, columnsCount];
			try
			{
				matrix = ReadByteMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled sbyte reader. With either count zero the inner reader performs no reads, handler
		/// is never called, and the empty array from the inner call is returned.
		/// </summary>
		public static sbyte[,] ReadSByteMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new sbyte[rowsCount, columnsCount];
				try
				{
					matrix = ReadSByteMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled sbyte reader with a delegate prompt. On success the inner array replaces the
		/// pre-allocated one, which is then simply dropped.
		/// </summary>
		public static sbyte[,] ReadSByteMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new sbyte[rowsCount, columnsCount];
			try
			{
				matrix = ReadSByteMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled decimal reader. The returned array alone does not show whether handler ran,
		/// because a failed read returns zeros that a successful read could also produce.
		/// </summary>
		public static decimal[,] ReadDecimalMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new decimal[rowsCount, columnsCount];
				try
				{
					matrix = ReadDecimalMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled decimal reader with a delegate prompt. The arguments are forwarded in the inner
		/// overload's order, (promptFormat, byRows), while this overload takes handler before
		/// promptFormat.
		/// </summary>
		public static decimal[,] ReadDecimalMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new decimal[rowsCount, columnsCount];
			try
			{
				matrix = ReadDecimalMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled double reader. The caught exception goes to handler unwrapped, so its type and
		/// message are exactly those thrown by ReadDouble or String.Format.
		/// </summary>
		public static double[,] ReadDoubleMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new double[rowsCount, columnsCount];
				try
				{
					matrix = ReadDoubleMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled double reader with a delegate prompt. If a 3x3 read fails on the ninth answer,
		/// the eight values already entered are not kept; all nine cells come back as 0.
		/// </summary>
		public static double[,] ReadDoubleMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new double[rowsCount, columnsCount];
			try
			{
				matrix = ReadDoubleMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled float reader. With a null handler, throw; leaves the exception exactly as the
		/// inner reader raised it, so callers see the same failure as with the plain overload.
		/// </summary>
		public static float[,] ReadFloatMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new float[rowsCount, columnsCount];
				try
				{
					matrix = ReadFloatMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled float reader with a delegate prompt. An exception thrown by the delegate itself
		/// is treated the same way as a failed read.
		/// </summary>
		public static float[,] ReadFloatMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new float[rowsCount, columnsCount];
			try
			{
				matrix = ReadFloatMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled int reader. byRows and promptFormat are passed on unchanged, so prompts and
		/// their order match the plain int reader exactly.
		/// </summary>
		public static int[,] ReadIntMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new int[rowsCount, columnsCount];
				try
				{
					matrix = ReadIntMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled int reader with a delegate prompt. handler is used only inside the catch, so a
		/// null handler is accepted and matters only once a read fails.
		/// </summary>
		public static int[,] ReadIntMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new int[rowsCount, columnsCount];
			try
			{
				matrix = ReadIntMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled uint reader. A successful call returns the inner reader's array, and a handled
		/// failure returns the local one with every cell 0u.
		/// </summary>
		public static uint[,] ReadUIntMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new uint[rowsCount, columnsCount];
				try
				{
					matrix = ReadUIntMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled uint reader with a delegate prompt. The counts and the delegate are checked
		/// here, before any read, which makes the same checks inside the inner reader pass.
		/// </summary>
		public static uint[,] ReadUIntMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new uint[rowsCount, columnsCount];
			try
			{
				matrix = ReadUIntMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled long reader. The handler's own return, if any, is not used; only the
		/// pre-allocated array comes back after handling.
		/// </summary>
		public static long[,] ReadLongMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new long[rowsCount, columnsCount];
				try
				{
					matrix = ReadLongMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled long reader with a delegate prompt. A failure in any cell, first or last, gives
		/// the same all-zero result once handled.
		/// </summary>
		public static long[,] ReadLongMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new long[rowsCount, columnsCount];
			try
			{
				matrix = ReadLongMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled ulong reader. The output depends on handler only through its side effects, since
		/// the method returns the same default array whatever handler does.
		/// </summary>
		public static ulong[,] ReadULongMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new ulong[rowsCount, columnsCount];
				try
				{
					matrix = ReadULongMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled ulong reader with a delegate prompt. With byRows false the inner reader asks
		/// down the columns, and a failure in column 0 stops the call before any later column is
		/// asked.
		/// </summary>
		public static ulong[,] ReadULongMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new ulong[rowsCount, columnsCount];
			try
			{
				matrix = ReadULongMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled short reader. The exception object reaches handler with its original stack
		/// trace, because nothing is wrapped or rethrown before the call.
		/// </summary>
		public static short[,] ReadShortMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new short[rowsCount, columnsCount];
				try
				{
					matrix = ReadShortMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled short reader with a delegate prompt. For a 2x2 read whose second answer fails,
		/// handler runs once and four zeros are returned.
		/// </summary>
		public static short[,] ReadShortMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new short[rowsCount, columnsCount];
			try
			{
				matrix = ReadShortMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}

		/// <summary>
		/// Handled ushort reader. Both arrays have the same shape, so callers get rowsCount by
		/// columnsCount whether or not handler ran.
		/// </summary>
		public static ushort[,] ReadUShortMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = "item ({0}, {1}):")
			{
				if (rowsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
				}

				if (columnsCount < 0)
				{
					ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
				}

				if (promptFormat == null)
				{
					ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
				}

				var matrix = new ushort[rowsCount, columnsCount];
				try
				{
					matrix = ReadUShortMatrix(rowsCount, columnsCount, byRows, promptFormat);
				}
				catch (Exception ex)
				{
					if (handler == null)
					{
						throw;
					}

					handler(ex);
				}

				return matrix;
			}

		/// <summary>
		/// Handled ushort reader with a delegate prompt. The pattern matches the other handled
		/// overloads: check the arguments, pre-allocate, call the plain reader, and on failure
		/// either rethrow or call handler and return the defaults.
		/// </summary>
		public static ushort[,] ReadUShortMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, Func<int, int, string> promptFormat, bool byRows = true)
		{
			if (rowsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(rowsCount));
			}

			if (columnsCount < 0)
			{
				ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(columnsCount));
			}

			if (promptFormat == null)
			{
				ExceptionThrowerHelper.ThrowArgumentNullException_FormatString(nameof(promptFormat));
			}

			var matrix = new ushort[rowsCount, columnsCount];
			try
			{
				matrix = ReadUShortMatrix(rowsCount, columnsCount, promptFormat, byRows);
			}
			catch (Exception ex)
			{
				if (handler == null)
				{
					throw;
				}

				handler(ex);
			}

			return matrix;
		}
		#endregion
	}
}
