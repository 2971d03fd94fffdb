using System;
using System.Linq;
using NETSquirrel.Extensions;
using NETSquirrel.Utils;

// Reads a count and that many ints, prints the items at even positions and then the count and the sum.
int count = BaseTypesUtils.ReadInt("count: ");
int[] items = ArraysUtils.ReadIntArray(count, exception => Console.WriteLine("bad item: " + exception.Message), "item {0}: ");
// The far end of a slice is clamped to the list, so (0, count, 2) covers every even position.
items.Slice((0, count, 2)).Print(" ").PrintEmptyLine();
(count, items.Sum()).PrintLine();
