/*
 * Exception whose message wraps the given text between two fixed lookup strings.
 */
using System;

internal sealed class RoleEditorException : Exception
{
    public RoleEditorException(string message) : base(StringLookup.GetString(-1399669951) + message + StringLookup.GetString(-1399394679))
    {
    }
}
