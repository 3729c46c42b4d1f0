/*
 * Named item carrying a scope string that is set only in the constructor, which throws
 * ArgumentNullException for a null scope.
 */
using System;

internal sealed class ScopedException : NamedItem3
{
    private string _scope;

    public ScopedException(string name, string scope) : base(name)
    {
        if (scope == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399411476));
        }

        SetScope(scope);
    }

    public string GetScope()
    {
        return _scope;
    }

    private void SetScope(string value)
    {
        _scope = value;
    }
}
