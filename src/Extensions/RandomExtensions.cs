/*
 * Draws a float from low up to high by scaling NextDouble; low 2, high 5 and a draw of 0.5 give
 * 3.5.
 */
using System;

using NETSquirrel.Helpers;

namespace NETSquirrel.Extensions
{
	public static class RandomExtensions
	{
		public static float Next(this Random random, float low, float high)
		{
			if (low > high) ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_WrongRelationBetweenBorders(nameof(low), nameof(high));
			return low + (float)random.NextDouble() * (high - low);
		}
	}
}
