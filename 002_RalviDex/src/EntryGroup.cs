/*
 * Named group, with a priority, of ItemState2 entries looked up by BsonKind, plus a root
 * collection created on demand. The constructor rejects a null or empty name and starts with an
 * empty entry list.
 */
using System;
using System.Collections.Generic;

internal sealed class EntryGroup
{
    string Name;
    int Priority;
    List<ItemState2> Items;
    ItemCollection32 Root;
    List<ItemState2> Extras;

    internal EntryGroup(string a)
    {
        if (string.IsNullOrEmpty(a))
        {
            throw new ArgumentException("MongoDB URL empty.", "mongoLocation");
        }

        SetName(a);
        SetItems(new List<ItemState2>());
    }

    /// <summary>
    /// Linear search on each entry's GetItem. If nothing matches, a new entry is appended, so
    /// repeated calls with the same kind return the same instance.
    /// </summary>
    internal ItemState2 GetOrAddItem(BsonKind a)
    {
        ItemState2 result = GetItems().Find(p => p.GetItem() == a);

        if (result == null)
        {
            result = new ItemState2(a);
            GetItems().Add(result);
        }
        return result;
    }

    /// <summary>
    /// Creates the root on first call; before that HasRoot is false and GetRoot returns null.
    /// </summary>
    internal ItemCollection32 GetOrCreateRoot()
    {
        if (GetRoot() == null)
        {
            SetRoot(new ItemCollection32());
        }
        return GetRoot();
    }

    internal string GetName()
    {
        return Name;
    }
    private void SetName(string value)
    {
        Name = value;
    }

    internal int GetPriority()
    {
        return Priority;
    }
    internal void SetPriority(int value)
    {
        Priority = value;
    }

    internal List<ItemState2> GetItems()
    {
        return Items;
    }
    private void SetItems(List<ItemState2> value)
    {
        Items = value;
    }

    internal bool HasRoot()
    {
        return GetRoot() != null;
    }
    internal ItemCollection32 GetRoot()
    {
        return Root;
    }
    private void SetRoot(ItemCollection32 value)
    {
        Root = value;
    }

    internal bool HasExtras()
    {
        return GetExtras() != null;
    }
    internal List<ItemState2> GetExtras()
    {
        return Extras;
    }
}
