/*
 * Supplies autocomplete entries for a FastColoredTextBox editor of database shell scripts. Each
 * request yields, in order, the known table names, the user procedure names, a keyword list shared
 * by every instance, and then the collection methods when the prefix has the form
 * db.<table>.<member> with a known table. The first three groups are yielded whatever the prefix
 * is, so narrowing them is left to each item's Compare. The setters replace the table and
 * procedure lists wholesale, while the keyword list is built once on first request and then
 * reused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

internal class CompletionSource : FastColoredTextBoxNS.IAutocompleteItemProvider
{
    private readonly List<string> tableNames;
    private readonly List<string> procedureNames;
    /// <summary>
    /// Guards the one-time build of keywordItems, which every instance shares.
    /// </summary>
    private static readonly object syncRoot = new object();
    /// <summary>
    /// Static and null until the first EnsureKeywordItems call, after which every instance reuses
    /// the same items.
    /// </summary>
    private static IList<FastColoredTextBoxNS.AutocompleteItem> keywordItems;

    public CompletionSource()
    {
        this.tableNames = new List<string>();
        this.procedureNames = new List<string>();
    }

    /// <summary>
    /// The method is a lazy iterator: nothing runs until the caller enumerates, and the lists are
    /// read as they stand at that moment.
    /// </summary>
    public IEnumerator<FastColoredTextBoxNS.AutocompleteItem> GetItemEnumerator(string prefix, bool forced)
    {
        foreach (string tableName in this.tableNames)
        {
            yield return new TableCompletionItem(tableName);
        }
        foreach (string procedureName in this.procedureNames)
        {
            ColoredAutocompleteItem procedureItem = new ColoredAutocompleteItem(procedureName)
            {
                ImageIndex = -1
            };
            procedureItem.ForeColor = Palette.GetProcedureColor();
            yield return procedureItem;
        }
        // Only the first call in the process does any work; later calls see a non-null list and
        // return at once.
        CompletionSource.EnsureKeywordItems();
        foreach (FastColoredTextBoxNS.AutocompleteItem keywordItem in CompletionSource.keywordItems)
        {
            yield return keywordItem;
        }
        if (!prefix.StartsWith("db.", StringComparison.InvariantCultureIgnoreCase))
        {
            yield break;
        }
        string[] parts = prefix.Split(new char[]
        {
            '.'
        });
        // "db.orders" splits into two parts and stops here, while "db.orders." gives three parts
        // with an empty member part.
        if (parts.Length < 3)
        {
            yield break;
        }
        // Every part between the first and the last is rejoined, so a dotted name survives:
        // "db.a.b.c" gives collection "a.b" and member prefix "c".
        string collectionName = parts[1];
        for (int i = 2; i < parts.Length - 1; i++)
        {
            collectionName = collectionName + "." + parts[i];
        }
        // The lookup ignores case, so "db.Orders.f" still matches a table named "orders"; an
        // unknown name yields no member items.
        bool found = false;
        foreach (string tableName in this.tableNames)
        {
            if (string.Compare(tableName, collectionName, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                found = true;
                break;
            }
        }
        if (!found)
        {
            yield break;
        }
        string memberPrefix = parts[parts.Length - 1];
        KeywordInfo[] members = Keywords.GetCollectionMethods();
        for (int i = 0; i < members.Length; i++)
        {
            KeywordInfo member = members[i];
            // An empty member part lists every collection method; otherwise the match is a
            // case-insensitive substring anywhere in the name, not only at its start.
            if (memberPrefix == string.Empty || member.GetName().ToLowerInvariant().Contains(memberPrefix.ToLowerInvariant()))
            {
                KeywordItem memberItem = new KeywordItem("", member.GetName());
                memberItem.ToolTipTitle = member.GetTitle();
                memberItem.ToolTipText = member.GetDescription();
                memberItem.ImageIndex = Palette.GetDefaultKind();
                memberItem.ForeColor = Palette.GetMemberColor();
                yield return memberItem;
            }
        }
    }

    /// <summary>
    /// The list is refilled in place, and the lazy iterator reads this same list, so a refill
    /// during an enumeration makes List&lt;T&gt; throw on that enumeration's next step.
    /// </summary>
    internal void SetTableNames(IEnumerable<string> names)
    {
        this.tableNames.Clear();
        this.tableNames.AddRange(names);
    }

    internal void SetProcedureNames(IEnumerable<string> names)
    {
        this.procedureNames.Clear();
        this.procedureNames.AddRange(names);
    }

    /// <summary>
    /// The list is assigned and filled inside the lock, and callers read it only after this method
    /// returns, so concurrent first calls build it exactly once.
    /// </summary>
    private static void EnsureKeywordItems()
    {
        object obj = CompletionSource.syncRoot;
        lock (obj)
        {
            if (CompletionSource.keywordItems != null)
            {
                return;
            }
            CompletionSource.keywordItems = new List<FastColoredTextBoxNS.AutocompleteItem>();
            // Method groups become KeywordItem entries that carry their object name and the member
            // color; the plain names below become colored items with image index -1.
            CompletionSource.AddKeywords(CompletionSource.keywordItems, Keywords.GetDatabaseMethods());
            CompletionSource.AddKeywords(CompletionSource.keywordItems, Keywords.GetCursorMethods());
            CompletionSource.AddKeywords(CompletionSource.keywordItems, Keywords.GetReplicaSetMethods());
            CompletionSource.AddKeywords(CompletionSource.keywordItems, Keywords.GetShardingMethods());
            CompletionSource.AddProcedures(CompletionSource.keywordItems, Keywords.GetShellKeywords(), Palette.GetKeywordColor(), -1);
            CompletionSource.AddProcedures(CompletionSource.keywordItems, Keywords.GetShellFunctions(), Palette.GetFunctionColor(), -1);
            CompletionSource.AddProcedures(CompletionSource.keywordItems, Keywords.GetTypeConstructors(), Palette.GetFunctionColor(), -1);
            CompletionSource.AddProcedures(CompletionSource.keywordItems, Keywords.GetScriptFunctions(), Palette.GetFunctionColor(), -1);
        }
    }

    /// <summary>
    /// Every item gets image index 0 and the maroon member color, whichever group it comes from.
    /// </summary>
    private static void AddKeywords(ICollection<FastColoredTextBoxNS.AutocompleteItem> items, IEnumerable<KeywordInfo> keywords)
    {
        foreach (KeywordInfo current in keywords)
        {
            KeywordItem item = new KeywordItem(current.GetObjectName(), current.GetName());
            item.ToolTipTitle = current.GetTitle();
            item.ToolTipText = current.GetDescription();
            item.ImageIndex = Palette.GetDefaultKind();
            item.ForeColor = Palette.GetMemberColor();
            items.Add(item);
        }
    }

    /// <summary>
    /// Keyword-derived procedures are entered here with priority -1, the same value given to user
    /// procedures in GetItemEnumerator.
    /// </summary>
    private static void AddProcedures(ICollection<FastColoredTextBoxNS.AutocompleteItem> items, IEnumerable<KeywordInfo> keywords, Color color, int priority = -1)
    {
        foreach (KeywordInfo current in keywords)
        {
            ColoredAutocompleteItem item = new ColoredAutocompleteItem(current.GetName());
            item.ToolTipTitle = current.GetTitle();
            item.ToolTipText = current.GetDescription();
            item.ImageIndex = priority;
            item.ForeColor = color;
            items.Add(item);
        }
    }
}
