using System;

namespace NETSquirrel.Helpers
{
    /// <summary>
    /// Helper-class that holds one static instance of <see cref="T:Random"/>.
    /// </summary>
    /// <seealso cref="T:Random"/>
    internal static class RandomHelper
    {
        /// <summary>
        /// An instance of the <see cref="T:Random"/> class.
        /// </summary>
        internal static readonly Random random = new Random();
    }
}
