/*
 * Contract for a node in a tree. It adds and removes children, refreshes, builds a view from a
 * menu command and builds a path string. It exposes display data such as title, tooltip, icon and
 * an optional tint. Expansion state can be set, while depth, visibility and read-only state can
 * only be read. Parent can be set, and a separate set of detached parent, previous and next links
 * is also settable.
 */
using System;
using System.Collections.Generic;

public interface ITreeNode
{
    void AddChild(ITreeNode child);

    void RemoveChild(ITreeNode child);

    void Refresh();

    NamedFlag CreateView(MenuCommand command);
    
    NamedItem GetSettings();
    
    string GetText();
    
    string GetKey();
    
    string BuildPath(string path);

    InitWindowsMenu Menu
    {
        get;
    }

    MenuCommand DefaultCommand
    {
        get;
    }

    string Title
    {
        get;
    }

    string Tooltip
    {
        get;
    }
    
    System.Drawing.Image Icon
    {
        get;
    }
    
    /// <summary>
    /// Tint is a Nullable Color, so null is a valid value distinct from any color.
    /// </summary>
    System.Nullable<System.Drawing.Color> Tint
    {
        get;
    }

    bool IsExpanded
    {
        get;
        set;
    }

    int Depth
    {
        get;
    }

    bool IsVisible
    {
        get;
    }

    bool IsReadOnly
    {
        get;
    }

    IEnumerable<ITreeNode> Children
    {
        get;
    }

    ITreeNode Parent
    {
        get;
        set;
    }

    /// <summary>
    /// These three links are settable apart from Parent, so a node can record a former position
    /// separately from its current parent.
    /// </summary>
    ITreeNode DetachedParent
    {
        get;
        set;
    }

    ITreeNode DetachedPrevious
    {
        get;
        set;
    }

    ITreeNode DetachedNext
    {
        get;
        set;
    }
}
