using System;
using System.Collections.Generic;

/// <summary>
/// Groups item states under a non-empty name. The root collection is created on first request.
/// </summary>
internal sealed class EntryGroup
{
    string Name;
    int Priority;
    List<ItemState> Items;
    ItemCollection3 Root;
    List<ItemState> Extras;

    /// <summary>
    /// Empty or null names are rejected.
    /// </summary>
    internal EntryGroup(string a)
    {
        if (string.IsNullOrEmpty(a))
        {
            throw new ArgumentException("MongoDB URL empty.", "mongoLocation");
        }

        SetName(a);
        SetItems(new List<ItemState>());
    }

    /// <summary>
    /// Keeps at most one state per value, compared with ==. Repeat calls return the existing state
    /// instead of adding another.
    /// </summary>
    internal ItemState GetOrAddItem(BsonKind a)
    {
        ItemState result = GetItems().Find(p => p.GetItem() == a);

        if (result == null)
        {
            result = new ItemState(a);
            GetItems().Add(result);
        }
        return result;
    }

    /// <summary>
    /// Creates the root lazily. After that, every call returns the same instance.
    /// </summary>
    internal ItemCollection3 GetOrCreateRoot()
    {
        if (GetRoot() == null)
        {
            SetRoot(new ItemCollection3());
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

    internal List<ItemState> GetItems()
    {
        return Items;
    }
    private void SetItems(List<ItemState> value)
    {
        Items = value;
    }

    internal bool HasRoot()
    {
        return GetRoot() != null;
    }
    internal ItemCollection3 GetRoot()
    {
        return Root;
    }
    private void SetRoot(ItemCollection3 value)
    {
        Root = value;
    }

    internal bool HasExtras()
    {
        return GetExtras() != null;
    }
    internal List<ItemState> GetExtras()
    {
        return Extras;
    }
}
