/*
 * Exception whose message reports that saving to the given file, shown in quotes, failed.
 */
using System;

#nullable disable

internal sealed class FormattedException2 : Exception
{
    internal FormattedException2(string log)
        : base(string.Format(@"Could not save to file ""{0}""", log))
    {
    }
}
