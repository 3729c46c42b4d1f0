/*
 * Rebuilt from an IServer, it exposes a list of names, two string values, two int settings and one
 * boolean.
 */
using System.Collections.Generic;

internal interface IHighlightStyle : IRequestPipeline
{
    void Rebuild(IServer server);

    IEnumerable<string> Names { get; }

    StringValue Normal { get; }

    StringValue Selected { get; }

    IntSetting Cursor { get; }

    BooleanValue Gap { get; }

    IntSetting Highlighter { get; }
}
