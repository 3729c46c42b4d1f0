using System;
using System.Collections.Generic;

/// <summary>
/// A list of menu nodes.
/// </summary>
internal sealed class ItemList : List<MenuNode>
{
    public ItemList()
    {
    }

    public ItemList(params MenuNode[] items)
        : base(items)
    {
    }

    public ItemList(IEnumerable<MenuNode> items)
        : base(items)
    {
    }

    /// <summary>
    /// Checks the root level first and descends into children only when nothing matches there and
    /// recursive is true; the search is depth-first and the first match wins. Returns null when
    /// nothing matches.
    /// </summary>
    public MenuNode FindByName(string tag, bool recursive)
    {
        // This predicate will search on the root items of the menu.
        Predicate<MenuNode> pr = node => node.GetName() == tag;

        MenuNode item = Find(pr);
        if (item != null || !recursive)
        {
            return item;
        }

        foreach (var item2 in this)
        {
            item = item2.GetChildren().FindByName(tag, true);
            if (item != null)
            {
                return item;
            }
        }

        return null;
    }
}
