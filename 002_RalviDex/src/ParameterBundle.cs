/*
 * Carries an ActionKind and an optional list of BsonNodeModel items. Both are set only by the
 * constructors. The single-item constructor wraps a non-null item in a new one-element list; items
 * stays null when no list, a null list or a null item is given.
 */
using System.Collections.Generic;

internal sealed class ParameterBundle
{
    private ActionKind target;
    private IList<BsonNodeModel> items;

    internal ParameterBundle(ActionKind kind)
    {
        SetTarget(kind);
    }

    /// <summary>
    /// A call that passes only a kind binds to the first constructor, because C# prefers an
    /// overload that needs no omitted optional argument.
    /// </summary>
    internal ParameterBundle(ActionKind kind, IList<BsonNodeModel> items = null)
    {
        SetTarget(kind);
        SetItems(items);
    }

    internal ParameterBundle(ActionKind kind, BsonNodeModel item)
    {
        SetTarget(kind);
        if (item != null)
        {
            SetItems(new List<BsonNodeModel> { item });
        }
    }

    internal ActionKind GetTarget()
    {
        return target;
    }

    private void SetTarget(ActionKind kind)
    {
        target = kind;
    }

    internal IList<BsonNodeModel> GetItems()
    {
        return items;
    }

    private void SetItems(IList<BsonNodeModel> value)
    {
        items = value;
    }
}
