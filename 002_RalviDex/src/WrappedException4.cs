using System;
using System.Drawing.Imaging;

internal sealed class WrappedException4 : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WrappedException4"/> class.
    /// </summary>
    /// <param name="ex">The original exception.</param>
    internal WrappedException4(Exception ex) : base(string.Format(StringLookup.GetString(-1399447234), ex.Message), ex) { }
}
