namespace NETSquirrel.Helpers
{
    /// <summary>
    /// Helper-class with a static instance of an empty array.
    /// </summary>
    /// <typeparam name="T">An array items' type.</typeparam>
    internal static class EmptyArrayHelper<T>
    {
        /// <summary>
        /// An empty array.
        /// </summary>
        internal static readonly T[] empty = new T[0];
    }
}
