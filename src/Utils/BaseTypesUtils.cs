/*
 * Console input helpers: each Read method hands its prompt to the Print extension, then parses one
 * line of standard input into its type, letting any parse exception reach the caller; Swap
 * exchanges two variables.
 */
using System;
using NETSquirrel.Extensions;
using static System.Console;


namespace NETSquirrel.Utils
{
	public static class BaseTypesUtils
	{
		public static void Swap<T>(ref T x, ref T y)
		{
			// Both arguments are passed by reference, so the caller's own variables are exchanged.
			var temp = x;
			x = y;
			y = temp;
		}

		public static bool ReadBool(string prompt = "")
		{
			prompt.Print();
			// Accepts only true or false in any letter case; other text throws FormatException.
			return bool.Parse(ReadLine());
		}

		public static byte ReadByte(string prompt = "")
		{
			prompt.Print();
			return byte.Parse(ReadLine());
		}

		public static sbyte ReadSByte(string prompt = "")
		{
			prompt.Print();
			return sbyte.Parse(ReadLine());
		}

		public static char ReadChar(string prompt = "")
		{
			prompt.Print();
			// Reads a single key press without waiting for Enter.
			return ReadKey().KeyChar;
		}

		public static decimal ReadDecimal(string prompt = "")
		{
			prompt.Print();
			return decimal.Parse(ReadLine());
		}

		public static double ReadDouble(string prompt = "")
		{
			prompt.Print();
			return double.Parse(ReadLine());
		}

		public static float ReadFloat(string prompt = "")
		{
			prompt.Print();
			return float.Parse(ReadLine());
		}

		public static int ReadInt(string prompt = "")
		{
			prompt.Print();
			// Out-of-range text throws OverflowException; at end of input ReadLine gives null,
			// which throws ArgumentNullException.
			return int.Parse(ReadLine());
		}

		public static uint ReadUInt(string prompt = "")
		{
			prompt.Print();
			return uint.Parse(ReadLine());
		}

		public static long ReadLong(string prompt = "")
		{
			prompt.Print();
			return long.Parse(ReadLine());
		}

		public static ulong ReadULong(string prompt = "")
		{
			prompt.Print();
			return ulong.Parse(ReadLine());
		}

		public static short ReadShort(string prompt = "")
		{
			prompt.Print();
			return short.Parse(ReadLine());
		}

		public static ushort ReadUShort(string prompt = "")
		{
			prompt.Print();
			return ushort.Parse(ReadLine());
		}

		public static string ReadString(string prompt = "")
		{
			prompt.Print();
			// Returns null at end of input.
			return ReadLine();
		}
	}
}
