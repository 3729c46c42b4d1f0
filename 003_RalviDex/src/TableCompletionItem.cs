/*
 * Autocomplete item for a table name that appears only after a "db." qualifier and, when chosen,
 * replaces the typed text with that qualifier plus the full name.
 */
using System;
using System.Drawing;
using FastColoredTextBoxNS;

internal class TableCompletionItem : AutocompleteItem
{
    private string qualifier;
    private readonly string collectionName;

    internal TableCompletionItem(string collectionName) : base(collectionName, Palette.GetDefaultPriority())
    {
        if (collectionName == null)
        {
            throw new ArgumentNullException("collectionName");
        }
        this.collectionName = collectionName;
    }

    /// <summary>
    /// Compare stores the qualifier that GetTextForReplace uses, so it must run before a
    /// replacement: "DB.ord" keeps "DB" and yields "DB.orders".
    /// </summary>
    public override CompareResult Compare(string text)
    {
        // The last dot is used, so in "x.db.ord" the qualifier is "x.db" and the item stays
        // hidden.
        int num = text.LastIndexOf('.');
        if (num == -1)
        {
            return CompareResult.Hidden;
        }
        this.qualifier = text.Substring(0, num);
        if (string.Compare(this.qualifier, "db", StringComparison.InvariantCultureIgnoreCase) != 0)
        {
            return CompareResult.Hidden;
        }
        string typed = text.Substring(num + 1);
        if (typed == string.Empty)
        {
            return CompareResult.Visible;
        }
        // A case-insensitive prefix match selects the item; a match anywhere in the name only
        // shows it.
        if (this.collectionName.StartsWith(typed, StringComparison.InvariantCultureIgnoreCase))
        {
            return CompareResult.VisibleAndSelected;
        }
        if (this.collectionName.ToLowerInvariant().Contains(typed.ToLowerInvariant()))
        {
            return CompareResult.Visible;
        }
        return CompareResult.Hidden;
    }

    public override string GetTextForReplace()
    {
        return this.qualifier + "." + this.collectionName;
    }

    /// <summary>
    /// The getter always returns the table color, so a value given to the setter is stored in the
    /// base but never read back here.
    /// </summary>
    public override Color ForeColor
    {
        get { return Palette.GetTableColor(); }
        set { base.ForeColor = value; }
    }
}
