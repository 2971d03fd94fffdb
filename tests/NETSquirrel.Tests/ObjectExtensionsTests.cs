/*
 * Tests for the DebugPrint family, which writes an object's members as "Name = value", and for the
 * empty-line and separator helpers. The nested classes each supply one case: members of several
 * kinds, an own ToString, an inherited ToString, and a struct.
 */
using System;
using System.Reflection;
using NETSquirrel.Extensions;
using Xunit;

namespace NETSquirrel.Tests
{
    [Collection("Console")]
    public class ObjectExtensionsTests
    {
        /// <summary>
        /// Dog mixes a property, a public field, a private field and an indexer, to show which
        /// members are listed and in what order.
        /// </summary>
        private class Dog
        {
            public string Name => "Rex";
            public int Age = 3;
            private int chip = 7;
            public int this[int index] => index;
        }

        private class Cat
        {
            public override string ToString() => "a cat";
        }

        private class Bird
        {
            public string Name { get; } = "Tweety";
            public int Age = 3;
        }

        private class Kitten : Cat
        {
        }

        private struct Point
        {
            public int X;
        }

        [Fact]
        public void DebugPrint_WritesPublicMembers()
        {
            // Properties come before fields. DebugPrintLine joins the members with a space and
            // ends with a newline, while DebugPrintLines puts each member on its own line.
            Assert.Equal("Name = Tweety Age = 3\n", ConsoleCapture.Run(() => new Bird().DebugPrintLine()));
            Assert.Equal("Name = Tweety\nAge = 3\n", ConsoleCapture.Run(() => new Bird().DebugPrintLines()));
        }

        [Fact]
        public void DebugPrint_HonoursDelimiterFlagsIndexersAndOwnToString()
        {
            var dog = new Dog();
            // The indexer shows as "Item[Int32] = ?" because it has no value without an index, and
            // DebugPrint returns the same object.
            Assert.Equal("Name = Rex; Item[Int32] = ?; Age = 3", ConsoleCapture.Run(() => Assert.Same(dog, dog.DebugPrint("; "))));
            // Adding NonPublic to the flags lists the private field chip after the public one.
            Assert.Equal("Name = Rex, Item[Int32] = ?, Age = 3, chip = 7\n", ConsoleCapture.Run(() => dog.DebugPrintLine(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, ", ")));
            Assert.Equal("a cat", ConsoleCapture.Run(() => new Cat().DebugPrint()));
        }

        [Fact]
        public void DebugPrint_ChoosesByRuntimeTypeAndInheritedToString()
        {
            // The runtime type decides: an object-typed reference still uses Cat's ToString, and
            // Kitten uses the ToString it inherits.
            Assert.Equal("a cat", ConsoleCapture.Run(() => ((object)new Cat()).DebugPrint()));
            Assert.Equal("a cat", ConsoleCapture.Run(() => new Kitten().DebugPrint()));
            Assert.Equal("Name = Tweety Age = 3", ConsoleCapture.Run(() => ((object)new Bird()).DebugPrint()));
            Assert.Equal("X = 4", ConsoleCapture.Run(() => new Point { X = 4 }.DebugPrint()));
        }

        [Fact]
        public void DebugPrint_NullObjectThrows()
        {
            Bird none = null;
            // A null receiver throws ArgumentNullException with the parameter name "obj".
            Assert.Equal("obj", Assert.Throws<ArgumentNullException>(() => none.DebugPrint()).ParamName);
            Assert.Throws<ArgumentNullException>(() => none.DebugPrintLines());
        }

        [Fact]
        public void EmptyLinesAndSeparators_RememberTheLastSeparator()
        {
            Assert.Equal("\n\n", ConsoleCapture.Run(() => 0.PrintEmptyLines(2)));
            Assert.Equal("", ConsoleCapture.Run(() => 0.PrintEmptyLines(0)));
            // PrintSeparator(null) reuses "-=", the last separator written.
            Assert.Equal("-=\n-=", ConsoleCapture.Run(() => 0.PrintSeparatorLine("-=").PrintSeparator(null)));
            // A negative count for PrintEmptyLines throws against "count", whereas zero writes
            // nothing.
            Assert.Equal("count", Assert.Throws<ArgumentOutOfRangeException>(() => 0.PrintEmptyLines(-1)).ParamName);
        }
    }
}
