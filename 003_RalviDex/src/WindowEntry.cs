/*
 * Immutable row value describing a window: title, description, type, color and pinned flag,
 * exposed through read-only accessor methods. It overrides neither Equals nor GetHashCode, so two
 * entries are equal only when they are the same object; ItemListPresenter2's entry map depends on
 * this.
 */
using System;
using System.Drawing;

public class WindowEntry
{
    private readonly string title;
    private readonly string description;
    private readonly string windowType;
    private readonly Color color;
    private readonly bool isPinned;

    /// <summary>
    /// The three strings must be non-null. Empty strings are accepted. Color and the flag are value
    /// types and need no check.
    /// </summary>
    public WindowEntry(string entryTitle, string entryDescription, string entryWindowType, Color entryColor, bool pinned)
    {
        if (entryTitle == null)
        {
            throw new ArgumentNullException("title");
        }
        if (entryDescription == null)
        {
            throw new ArgumentNullException("description");
        }
        if (entryWindowType == null)
        {
            throw new ArgumentNullException("windowType");
        }
        title = entryTitle;
        description = entryDescription;
        windowType = entryWindowType;
        color = entryColor;
        isPinned = pinned;
    }

    public string Title()
    {
        return title;
    }

    public string Description()
    {
        return description;
    }

    public string WindowType()
    {
        return windowType;
    }

    public Color Color()
    {
        return color;
    }

    public bool IsPinned()
    {
        return isPinned;
    }
}
