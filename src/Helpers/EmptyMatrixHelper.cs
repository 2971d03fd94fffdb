namespace NETSquirrel.Helpers
{
    /// <summary>
    /// Helper-class with a static instance of an empty matrix.
    /// </summary>
    /// <typeparam name="T">A matrix' items' type.</typeparam>
    internal static class EmptyMatrixHelper<T>
    {
        /// <summary>
        /// An empty matrix.
        /// </summary>
        internal static readonly T[,] empty = new T[0, 0];
    }
}
