/*
 * Writes an object's state to the console and returns the same object so calls can be chained.
 * Each DebugPrint variant forwards to an AutoPrint variant, which rejects null and passes on to
 * InternalAutoPrint with either the given binding flags or public instance members.
 * InternalAutoPrint uses an overriding ToString when there is one, and otherwise lists readable
 * properties and then fields by reflection. The Line variants add a trailing newline, and the
 * Lines variants also put each member on its own line. The separator helpers share one remembered
 * separator across calls.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

using NETSquirrel.Helpers;

namespace NETSquirrel.Extensions
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// Holds the last non-null separator passed to PrintSeparator, which is reused when a later
		/// call passes null; it starts as a newline.
		/// </summary>
		private static string rememberedSeparator = "\n";

		/// <summary>
		/// These are the chainable entry points; each delegates to the obsolete AutoPrint family so
		/// the null check stays in one place.
		/// </summary>
		public static T DebugPrint<T>(this T obj, BindingFlags bindingFlags, string delimiter = " ")
			=> obj.AutoPrint(bindingFlags, delimiter);

		public static T DebugPrint<T>(this T obj, string delimiter = " ")
			=> obj.AutoPrint(delimiter);

		public static T DebugPrintLine<T>(this T obj, BindingFlags bindingFlags, string delimiter = " ")
			=> obj.AutoPrintLine(bindingFlags, delimiter);

		public static T DebugPrintLine<T>(this T obj, string delimiter = " ")
			=> obj.AutoPrintLine(delimiter);

		public static T DebugPrintLines<T>(this T obj, BindingFlags bindingFlags)
			=> obj.AutoPrintLines(bindingFlags);

		public static T DebugPrintLines<T>(this T obj)
			=> obj.AutoPrintLines();

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Obsolete("Please use DebugPrint method instead.")]
		public static T AutoPrint<T>(this T obj, BindingFlags bindingFlags, string delimiter = " ")
		{
			// Null is rejected here because InternalAutoPrint calls GetType on obj.
			if (obj == null) ExceptionThrowerHelper.ThrowArgumentNullException_Object(nameof(obj));
			return obj.InternalAutoPrint(bindingFlags, delimiter);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Obsolete("Please use DebugPrint method instead.")]
		public static T AutoPrint<T>(this T obj, string delimiter = " ")
		{
			if (obj == null) ExceptionThrowerHelper.ThrowArgumentNullException_Object(nameof(obj));
			// Without explicit flags, only public instance members are listed.
			return obj.InternalAutoPrint(BindingFlags.Public | BindingFlags.Instance, delimiter);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Obsolete("Please use DebugPrint method instead.")]
		public static T AutoPrintLine<T>(this T obj, BindingFlags bindingFlags, string delimiter = " ")
		{
			if (obj == null) ExceptionThrowerHelper.ThrowArgumentNullException_Object(nameof(obj));
			return obj.InternalAutoPrintLine(bindingFlags, delimiter);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Obsolete("Please use DebugPrint method instead.")]
		public static T AutoPrintLine<T>(this T obj, string delimiter = " ")
		{
			if (obj == null) ExceptionThrowerHelper.ThrowArgumentNullException_Object(nameof(obj));
			return obj.InternalAutoPrintLine(BindingFlags.Public | BindingFlags.Instance, delimiter);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Obsolete("Please use DebugPrint method instead.")]
		public static T AutoPrintLines<T>(this T obj, BindingFlags bindingFlags)
		{
			if (obj == null) ExceptionThrowerHelper.ThrowArgumentNullException_Object(nameof(obj));
			return obj.InternalAutoPrintLines(bindingFlags, " ");
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Obsolete("Please use DebugPrint method instead.")]
		public static T AutoPrintLines<T>(this T obj)
		{
			if (obj == null) ExceptionThrowerHelper.ThrowArgumentNullException_Object(nameof(obj));
			return obj.InternalAutoPrintLines(BindingFlags.Public | BindingFlags.Instance, " ");
		}

		public static T PrintEmptyLine<T>(this T obj)
		{
			// Prints the one-character string "\n" as a char sequence to end the current line.
			IEnumerableExtensions.Print<char>("\n", " ");
			return obj;
		}

		public static T PrintEmptyLines<T>(this T obj, int count)
		{
			// A count of zero prints nothing, and a negative count is rejected before any output.
			if (count < 0) ExceptionThrowerHelper.ThrowArgumentOutOfRangeException_NegativeCount(nameof(count));
			for (int i = 0; i < count; ++i) obj.PrintEmptyLine();
			return obj;
		}

		public static T PrintSeparator<T>(this T obj, string separator)
		{
			// A null separator reuses the remembered one, and a non-null one replaces it; for
			// example, PrintSeparator("--") followed by PrintSeparator(null) writes "--" twice.
			if (separator == null) separator = rememberedSeparator;
			else rememberedSeparator = separator;
			Console.Write(separator);
			return obj;
		}

		public static T PrintSeparatorLine<T>(this T obj, string separator)
		{
			obj.PrintSeparator(separator);
			IEnumerableExtensions.Print<char>("\n", " ");
			return obj;
		}

		private static T InternalAutoPrint<T>(this T obj, BindingFlags bindingFlags, string delimiter = " ")
		{
			Type type = obj.GetType();
			// Looks up the public parameterless ToString to find which type declared the version
			// in effect.
			MethodInfo toStringMethod = type.GetMethod("ToString", BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
			// If ToString method is overridden by the object's own type or one of its bases, use it.
			if (toStringMethod.DeclaringType != typeof(object) && toStringMethod.DeclaringType != typeof(ValueType)) Console.Write(obj);
			// Otherwise calculate the object state manually.
			else
			{
				// Print property values only if they can be read.
				var propertyInfos = type.GetProperties(bindingFlags).Where(x => x.CanRead);
				// Indexed properties cannot be read without arguments, so they show their index
				// parameter types with a placeholder; an int indexer shows "Item[Int32] = ?",
				// while other properties show "Name = value".
				propertyInfos.PrintBy(x =>
				{
					var indexes = x.GetIndexParameters().Select(p => p.ParameterType.Name);
					if (indexes.Any()) return x.Name + "[" + String.Join(", ", indexes) + "] = ?";
					return $"{x.Name} = {x.GetValue(obj)}";
				}, delimiter);
				// Fields print after properties, and the delimiter goes between the two groups
				// only when both are non-empty, so no stray delimiter appears at either end.
				var fieldInfos = type.GetFields(bindingFlags);
				// If there are property infos and field infos at the same time.
				if (propertyInfos.Any() && fieldInfos.Length > 0)
					Console.Write(delimiter);
				fieldInfos.PrintBy(x => $"{x.Name} = {x.GetValue(obj)}", delimiter);
			}
			return obj;
		}

		private static T InternalAutoPrintLine<T>(this T obj, BindingFlags bindingFlags, string delimiter = " ")
		{
			obj.InternalAutoPrint(bindingFlags, delimiter);
			// Ends the line after the members.
			IEnumerableExtensions.Print<char>("\n", " ");
			return obj;
		}

		private static T InternalAutoPrintLines<T>(this T obj, BindingFlags bindingFlags, string delimiter = " ")
		{
			// Uses a newline as the member delimiter so each property and field gets its own line,
			// then ends the last one.
			obj.InternalAutoPrint(bindingFlags, "\n");
			IEnumerableExtensions.Print<char>("\n", " ");
			return obj;
		}
	}
}
