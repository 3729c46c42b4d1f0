/*
 * Pairs a name and a BsonKind owner, both fixed at construction, with a lock flag that can still
 * be changed through SetLocked.
 */
using System;

internal sealed class LockedEntry
{
    private readonly string name;

    private readonly BsonKind owner;

    private bool locked;

    internal LockedEntry(string nameP, BsonKind ownerP, bool lockedP)
    {
        // Only the name is checked for null.
        if (nameP == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399418930));
        }

        this.name = nameP;
        this.owner = ownerP;
        this.SetLocked(lockedP);
    }

    internal string GetName() => this.name;

    internal BsonKind GetOwner() => this.owner;

    internal bool IsLocked() => this.locked;

    internal void SetLocked(bool value) => this.locked = value;
}
