/*
 * Holds one completion entry: the text to insert, an optional title, description and tool tip, a
 * sort order and the editor that owns it. The constructors chain, so each longer one fills the
 * fields of the shorter and then adds its own. Every entry starts with SortOrder -1 unless given
 * one. Virtual accessors let subclasses change matching, display and colors.
 */
using FastColoredTextBoxNS;
using System;
using System.Drawing;

internal class CompletionItem
{
    public string Text;
    public object Tag;
    private string description;
    private string toolTip;
    private string title;
    private CodeEditor owner;
    public int SortOrder;

    public CodeEditor GetOwner()
    {
        return owner;
    }

    internal void SetOwner(CodeEditor value)
    {
        owner = value;
    }

    public CompletionItem()
    {
        SortOrder = -1;
    }

    public CompletionItem(string text)
    {
        SortOrder = -1;
        Text = text;
    }

    public CompletionItem(string text, int sortOrder) : this(text)
    {
        SortOrder = sortOrder;
    }

    public CompletionItem(string text, int sortOrder, string title) : this(text, sortOrder)
    {
        this.title = title;
    }

    public CompletionItem(string text, int sortOrder, string title, string description, string toolTip) : this(text, sortOrder, title)
    {
        this.description = description;
        this.toolTip = toolTip;
    }

    public virtual string GetText()
    {
        return Text;
    }

    public virtual MatchKind GetMatchType(string fragment)
    {
        // Shows the entry only for a strict, case-insensitive prefix: with Text "find", fragment
        // "FI" gives VisibleAndSelected, while "find" itself, or "x", gives Hidden.
        if (Text.StartsWith(fragment, StringComparison.InvariantCultureIgnoreCase) && (Text != fragment))
        {
            return MatchKind.VisibleAndSelected;
        }
        return MatchKind.Hidden;
    }

    public override string ToString()
    {
        // Displays the title when one was given, else the insert text.
        return title ?? Text;
    }

    public virtual void OnSelected(CodeEditor editor, SelectedEventArgs e)
    {
    }

    public virtual string GetDescription()
    {
        return description;
    }

    public virtual void SetDescription(string value)
    {
        description = value;
    }

    public virtual string GetToolTip()
    {
        return toolTip;
    }

    public virtual void SetToolTip(string value)
    {
        toolTip = value;
    }

    public virtual string GetTitle()
    {
        return title;
    }

    public virtual void SetTitle(string value)
    {
        title = value;
    }

    public virtual Color GetColor()
    {
        return Color.Transparent;
    }

    public virtual void SetColor(Color value)
    {
        // The base class keeps no color, so setting one throws; only a subclass that overrides
        // both accessors can change it.
        throw new NotImplementedException("Override this property to change color");
    }

    public virtual Color GetSecondaryColor()
    {
        return Color.Transparent;
    }

    public virtual void SetSecondaryColor(Color value)
    {
        throw new NotImplementedException("Override this property to change color");
    }
}
