/*
 * Writes a StringBuilder's current text to the console, with or without a trailing newline, and
 * returns the same builder for chaining.
 */
using System;
using System.Text;

namespace NETSquirrel.Extensions
{
	public static class StringBuilderExtensions
	{
		public static StringBuilder Print(this StringBuilder stringBuilder)
		{
			Console.Write(stringBuilder);
			return stringBuilder;
		}

		public static StringBuilder PrintLine(this StringBuilder stringBuilder)
		{
			Console.WriteLine(stringBuilder);
			return stringBuilder;
		}
	}
}
