using System;
using System.Collections.Generic;

/// <summary>
/// Names of the number representations (CredentialSet) the search settings store and the options
/// page lists: each value's own name.
/// </summary>
internal static class TokenNames
{
    public static string GetTokenName(CredentialSet kind)
    {
        if (!Enum.IsDefined(typeof(CredentialSet), kind))
        {
            throw new ArgumentOutOfRangeException("kind", kind, null);
        }
        return kind.ToString();
    }

    /// <summary>
    /// An unknown name gives NotSet.
    /// </summary>
    public static CredentialSet ParseTokenKind(string name)
    {
        CredentialSet kind;
        return Enum.TryParse(name, false, out kind) && Enum.IsDefined(typeof(CredentialSet), kind) ? kind : CredentialSet.NotSet;
    }

    public static IEnumerable<string> EnumerateTokenNames()
    {
        foreach (CredentialSet kind in Enum.GetValues(typeof(CredentialSet)))
        {
            yield return kind.ToString();
        }
    }
}
