using System;

namespace NETSquirrel
{
    /// <summary>
    /// Receives the exception that a Read method with a handler caught while reading from the console.
    /// </summary>
    /// <param name="exception">
    /// The caught exception.
    /// </param>
    public delegate void ExceptionHandler(Exception exception);
}
