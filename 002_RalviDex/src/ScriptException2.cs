/*
 * Exception whose message says an object of the given type cannot be dragged.
 */
using System;

internal sealed class ScriptException2 : Exception
{
    internal ScriptException2(string typeName)
        : base
        (
            "Object of type '" + typeName + "' cannot be dragged!"
        )
    { }
}
