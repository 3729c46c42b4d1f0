using System;

/// <summary>
/// Names a logger provider by a short alias.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
internal sealed class ProviderAliasAttribute : Attribute
{
    public ProviderAliasAttribute(string alias)
    {
        Alias = alias;
    }

    public string Alias { get; }
}
