/*
 * An autocomplete menu entry that inserts its text and then moves the caret to a '^' marker in the
 * inserted text. The constructor strips a lookup substring from the menu text. Compare shows the
 * item only while the typed fragment is a case-insensitive proper prefix of that text. OnSelected
 * runs after insertion: it re-indents the inserted lines, moves the caret to the marker, deletes
 * the marker, and may reopen the snippet list.
 */
using FastColoredTextBoxNS;
using System;
using System.Drawing;

internal class CompletionItem : AutocompleteItem
{
    private readonly bool isAlwaysReplaceItemWithSnippetOption;

    private Color localForeColor;

    public CompletionItem(string menuText, string toolTipTextContent, bool isAlwaysReplaceItemWithSnippetOption)
    {
        // Removes every occurrence of the lookup string before the text is stored.
        base.Text = menuText.Replace(StringLookup.GetString(-1399676280), string.Empty);
        base.ToolTipTitle = "Description";
        base.ToolTipText = toolTipTextContent;
        this.isAlwaysReplaceItemWithSnippetOption = isAlwaysReplaceItemWithSnippetOption;
        this.ForeColor = Color.Transparent;
    }

    public override Color ForeColor
    {
        get
        {
            return this.localForeColor;
        }
        set
        {
            this.localForeColor = value;
        }
    }

    public override string ToString()
    {
        // Falls back to the text with line feeds turned into spaces and carriage returns removed.
        // For example, "a\r\nb" becomes "a b".
        return base.MenuText ?? base.Text.Replace('\n', ' ').Replace("\r", string.Empty);
    }

    public override string GetTextForReplace()
    {
        return base.Text;
    }

    public override void OnSelected(AutocompleteMenu popupMenu, SelectedEventArgs e)
    {
        // Batching the edits lets the re-indent and the caret moves apply as one update.
        e.Tb.BeginUpdate();
        e.Tb.Selection.BeginUpdate();
        // start is where the replaced fragment began; start2 is the caret just after the inserted
        // text.
        Place start = popupMenu.Fragment.Start;
        Place start2 = e.Tb.Selection.Start;
        if (e.Tb.AutoIndent)
        {
            // Re-indents each line after the first line of the insertion, up to the line holding
            // the caret.
            for (int i = start.iLine + 1; i <= start2.iLine; i++)
            {
                e.Tb.Selection.Start = new Place(0, i);
                e.Tb.DoAutoIndent(i);
            }
        }
        // Scans right from the fragment start to the first caret marker; if none exists, the scan
        // stops at the end of the inserted fragment.
        e.Tb.Selection.Start = start;
        while (e.Tb.Selection.CharBeforeStart != '^')
        {
            if (e.Tb.Selection.Start >= start2 || !e.Tb.Selection.GoRightThroughFolded())
            {
                break;
            }
        }
        if (e.Tb.Selection.CharBeforeStart == '^')
        {
            // Selects the '^' to the left of the caret and replaces it with nothing, which leaves
            // the caret where the marker was.
            e.Tb.Selection.GoLeft(true);
            e.Tb.InsertText(string.Empty);
        }
        else
        {
            // If no marker is found, the caret returns to the end of the insertion.
            e.Tb.Selection.Start = start2;
        }
        e.Tb.Selection.EndUpdate();
        e.Tb.EndUpdate();
        if (this.isAlwaysReplaceItemWithSnippetOption)
        {
            popupMenu.ShowSnippets();
        }
    }

    public override CompareResult Compare(string fragmentText)
    {
        // Exact matches are hidden. For example, the fragment "sel" shows "select", but typing all
        // of "select" hides it.
        if (base.Text.StartsWith(fragmentText, System.StringComparison.InvariantCultureIgnoreCase) && base.Text != fragmentText)
        {
            return CompareResult.Visible;
        }
        return CompareResult.Hidden;
    }
}
