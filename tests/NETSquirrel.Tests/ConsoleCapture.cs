using System;
using System.Globalization;
using System.IO;

namespace NETSquirrel.Tests
{
    /// <summary>
    /// Runs an action with Console.In fed from the given text and returns what it wrote to Console.Out.
    /// Every class that uses it belongs to the "Console" collection, so no two of them swap the console at once.
    /// </summary>
    internal static class ConsoleCapture
    {
        public static string Run(Action action, string input = "")
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            var output = new StringWriter();
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }
    }
}
