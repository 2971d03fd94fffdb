/*
 * Writes IntPtr and UIntPtr values to the console as hexadecimal and returns them for chaining.
 */
using System;
using System.Globalization;

namespace NETSquirrel.Extensions
{
	public static class PointersExtensions
	{
		/// <summary>
		/// Lowercase hex with no prefix or padding, so a pointer value of 255 prints as "ff".
		/// </summary>
		private const string FormatSpecifier = "x";
		
		private static readonly IFormatProvider InvariantCulture = CultureInfo.InvariantCulture;

		public static IntPtr Print(this IntPtr pointer)
		{
			Console.Write(pointer.ToString(FormatSpecifier));
			return pointer;
		}

		public static IntPtr PrintLine(this IntPtr pointer)
		{
			Console.WriteLine(pointer.ToString(FormatSpecifier));
			return pointer;
		}

		public static UIntPtr Print(this UIntPtr pointer)
		{
			// The unsigned pointer is widened to 64 bits first, then formatted with the invariant
			// culture.
			Console.Write(pointer.ToUInt64().ToString(FormatSpecifier, InvariantCulture));
			return pointer;
		}

		public static UIntPtr PrintLine(this UIntPtr pointer)
		{
			pointer.Print();
			Console.WriteLine();
			return pointer;
		}
	}
}
