/*
 * Supplies a fixed list of autocomplete entries to a FastColoredTextBox autocomplete menu. Each
 * pair in the entries table becomes one blue item: its first string is both the item text and the
 * tooltip title, and its second string is the tooltip body. The item list is built once, on the
 * first enumerator request. After that the same shared list is handed out on every call, whatever
 * the typed text or the forced flag.
 */
using FastColoredTextBoxNS;
using System.Collections.Generic;
using System.Drawing;

internal sealed class AutocompleteProvider : IAutocompleteItemProvider
{
    /// <summary>
    /// Shared by every provider instance. It stays null until EnsureItems fills it and is not
    /// rebuilt afterwards.
    /// </summary>
    private static IList<AutocompleteItem> items;

    public AutocompleteProvider()
    {
    }

    private static readonly object syncRoot = new object();

    /// <summary>
    /// Each array holds two strings: index 0 is the item text and index 1 its tooltip text. Several
    /// entries reuse the same tooltip string.
    /// </summary>
    private static readonly List<string[]> entries = new List<string[]>
    {
        new string[] { StringLookup.GetString(-1399705522), StringLookup.GetString(-1399705519) },
        new string[] { StringLookup.GetString(-1399705176), StringLookup.GetString(-1399705156) },
        new string[] { StringLookup.GetString(-1399705293), StringLookup.GetString(-1399705280) },
        new string[] { StringLookup.GetString(-1399703876), StringLookup.GetString(-1399703872) },
        new string[] { StringLookup.GetString(-1399704057), StringLookup.GetString(-1399704054) },
        new string[] { StringLookup.GetString(-1399703937), StringLookup.GetString(-1399703667) },
        new string[] { StringLookup.GetString(-1399703556), StringLookup.GetString(-1399703801) },
        new string[] { StringLookup.GetString(-1399703699), StringLookup.GetString(-1399703689) },
        new string[] { StringLookup.GetString(-1399704376), StringLookup.GetString(-1399704367) },
        new string[] { StringLookup.GetString(-1399704572), StringLookup.GetString(-1399704367) },
        new string[] { StringLookup.GetString(-1399704563), StringLookup.GetString(-1399704367) },
        new string[] { StringLookup.GetString(-1399704558), StringLookup.GetString(-1399704549) },
        new string[] { StringLookup.GetString(-1399704497), StringLookup.GetString(-1399704481) },
        new string[] { StringLookup.GetString(-1399704178), StringLookup.GetString(-1399704481) }
    };

    /// <summary>
    /// The text and forced arguments do not affect the result, so every call enumerates the full
    /// cached list.
    /// </summary>
    public IEnumerator<AutocompleteItem> GetItemEnumerator(string text, bool forced)
    {
        EnsureItems();
        return items.GetEnumerator();
    }

    private static void EnsureItems()
    {
        // Once the list exists it is returned without taking the lock.
        if (items != null)
        {
            return;
        }
        lock (syncRoot)
        {
            items = new List<AutocompleteItem>();
            // Every item gets the same blue fore color and image index -1.
            AddItems(items, entries, Color.Blue, -1);
        }
    }

    private static void AddItems(ICollection<AutocompleteItem> target, IEnumerable<string[]> source, Color foreColor, int imageIndex)
    {
        foreach (string[] entry in source)
        {
            // Each entry must have at least two elements, or reading entry[1] throws
            // IndexOutOfRangeException.
            ColoredAutocompleteItem item = new ColoredAutocompleteItem(entry[0], null);
            item.ToolTipTitle = entry[0];
            item.ToolTipText = entry[1];
            item.ImageIndex = imageIndex;
            item.ForeColor = foreColor;
            target.Add(item);
        }
    }
}
