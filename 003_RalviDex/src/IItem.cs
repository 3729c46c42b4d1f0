using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// A node in a linked item tree. Parent, Owner, PreviousSibling and NextSibling are all settable, so whoever
/// links nodes decides how they stay consistent with Children.
/// </summary>
public interface IItem
{
    void AddChild(IItem child);

    void RemoveChild(IItem child);

    void Clear();

    MessageInfo GetItemState(ActionContext context);

    EntityBase GetScriptObject();

    string GetTitle();

    string GetDefaultTitle();

    string GetScriptFor(string name);

    ItemCollection3 Items { get; }

    ActionContext DefaultItem { get; }

    string Title { get; }

    string ItemType { get; }

    Image Icon { get; }

    Color? HighlightColor { get; }

    bool IsSelected { get; set; }

    int ChildCount { get; }

    bool IsVisible { get; }

    bool IsLoaded { get; }

    IEnumerable<IItem> Children { get; }

    IItem Parent { get; set; }

    IItem Owner { get; set; }

    IItem PreviousSibling { get; set; }

    IItem NextSibling { get; set; }
}
