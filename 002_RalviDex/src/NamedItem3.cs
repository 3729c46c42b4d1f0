/*
 * A named item with a required, immutable name and an owner Triplet that can be reassigned after
 * construction.
 */
using System;

internal class NamedItem3
{
    private readonly string name;
    /// <summary>
    /// Stays null until SetOwner is called.
    /// </summary>
    private Triplet owner;

    public NamedItem3(string itemName)
    {
        name = itemName ?? throw new ArgumentNullException(StringLookup.GetString(-1399411649));
    }

    public string GetName() => name;

    public Triplet GetOwner() => owner;

    public void SetOwner(Triplet value)
    {
        owner = value;
    }
}
