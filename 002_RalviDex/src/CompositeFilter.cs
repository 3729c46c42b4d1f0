/*
 * Holds a query definition made of a label, an optional filter document, an options document, an
 * optional order array, key names grouped by column name, and extra tags. WriteTo turns it into
 * nsName, keys, query and properties entries of a BsonDocument. The keys entry is built from the
 * grouped names plus the tags, which are marked custom. Clone and CopyFrom give an independent
 * copy, and IsEqualTo compares all of these parts.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MongoDB.Bson;

internal sealed class CompositeFilter : DocumentBase
{
    #region vpcs

    private string label;
    private BsonDocument filter;
    private BsonDocument options;
    /// <summary>
    /// AddEntry adds a new list only when no list with that column name exists yet.
    /// </summary>
    private readonly List<NamedStringList> entries;
    private readonly List<string> tags;
    /// <summary>
    /// When true, WriteTo leaves nsName out.
    /// </summary>
    private readonly bool showErrorObject;
    private BsonArray order;
    #endregion

    /// <summary>
    /// Starts with an empty label, an empty options document and no filter or order; cmd goes to
    /// the base.
    /// </summary>
    public CompositeFilter(string cmd, bool showErrObj) : base(cmd)
    {
        showErrorObject = showErrObj;

        SetLabel(string.Empty);
        entries = new List<NamedStringList>();
        tags = new List<string>();
        filter = null;
        options = new BsonDocument();
        order = null;
    }

    public override object Clone()
    {
        CompositeFilter res = new CompositeFilter(GetName(), showErrorObject);
        res.CopyFrom(this);

        return res;
    }

    internal override void WriteTo(BsonDocument doc)
    {
        // Removing the four keys first lets repeated writes to one document replace earlier
        // values, and drops a stale query or properties when those are now null.
        doc.Remove("nsName");
        doc.Remove("keys");
        doc.Remove("query");
        doc.Remove("properties");

        // The label starts as an empty string, so nsName is written, possibly empty, unless
        // SetLabel(null) was called.
        if (!showErrorObject && GetLabel() != null)
        {
            doc.Add("nsName", GetLabel());
        }

        doc.Add("keys", BuildKeys());

        if ((GetFilter() != null))
        {
            doc.Add("query", this.GetFilter());
        }

        if ((order != null))
        {
            doc.Add("properties", order);
        }

    }

    public override bool IsEqualTo(EntityBase other)
    {
        // The cast throws InvalidCastException when other is not a CompositeFilter.
        CompositeFilter oth = (CompositeFilter)other;
        return
            base.IsEqualTo(other)
            && GetLabel() == oth.GetLabel()
            && (
                (filter == null && oth.filter == null)
                || (filter != null && filter.Equals(oth.filter))
            )
            && options.Equals(oth.options)
            && (
                (order == null && oth.order == null)
                || (order != null && order.Equals(oth.order))
            )
            && SequenceEquality.SequenceEquals(tags, oth.tags)
            && SequenceEquality.SequenceEquals(this.GetEntries(), oth.GetEntries(),
                (c1, c2) => c1.IsSameAs(c2));
    }

    public override void CopyFrom(EntityBase src_statement)
    {
        base.CopyFrom(src_statement);

        CompositeFilter src = (CompositeFilter)src_statement;

        SetLabel(src.GetLabel());

        SetEntries(src.GetEntries());
        SetTags(src.GetTags());

        // Clones give this copy its own filter, options and order containers, and SetEntries and
        // SetTags rebuild the lists rather than share the source's.
        filter = src.filter != null ? (BsonDocument)src.filter.Clone() : null;
        options = (BsonDocument)src.options.Clone();
        order = src.order != null ? (BsonArray)src.order.Clone() : null;
    }

    /// <summary>
    /// Groups key names by column: AddEntry("c","x"), AddEntry("c","y"), AddEntry("d","x") leaves
    /// two lists, c with x and y, and d with x; later names for an existing column go through
    /// AddUnique.
    /// </summary>
    internal void AddEntry(string col_name, string key_name)
    {
        var keys = entries.Find(u => u.Name() == col_name);

        if (keys == null)
        {
            keys = new NamedStringList(col_name, key_name);
            entries.Add(keys);
        }
        else
        {
            keys.AddUnique(key_name);
        }
    }

    internal void AddEntries(string col_name, IEnumerable<string> key_names)
    {
        foreach (string key_name in key_names)
            AddEntry(col_name, key_name);
    }

    public void AddTag(string collection)
    {
        // Duplicate tags are ignored; List.IndexOf compares strings case-sensitively.
        if (tags.IndexOf(collection) == -1)
        {
            tags.Add(collection);
        }
    }

    /// <summary>
    /// Flattens entries into one document per key name, with kind set to the column name, then
    /// appends the tags with kind custom. For example, list c holding x plus tag t gives [{name:x,
    /// kind:c}, {name:t, kind:custom}].
    /// </summary>
    private BsonValue BuildKeys()
    {
        const string customKeyStr = "custom";

        BsonArray res = new BsonArray();

        foreach (NamedStringList key_set in entries)
        {
            foreach (string ind_name in key_set.Items())
            {
                res.Add(
                    new BsonDocument()
                    {
                        { "name", ind_name },
                        { "kind", key_set.Name() }
                    }
                );
            }
        }

        foreach (string collection in tags)
        {
            res.Add(
                new BsonDocument()
                {
                    { "name", collection },
                    { "kind", customKeyStr }
                }
            );
        }

        return res;
    }

    internal string GetLabel()
    {
        return label;
    }

    internal void SetLabel(string value)
    {
        label = value;
    }

    internal IReadOnlyList<NamedStringList> GetEntries()
    {
        return entries;
    }

    /// <summary>
    /// Clears the old contents, then builds a new NamedStringList from each source list instead of
    /// storing the source objects.
    /// </summary>
    internal void SetEntries(IReadOnlyList<NamedStringList> value)
    {
        entries.Clear();
        foreach (NamedStringList column_keys in value)
        {
            entries.Add(new NamedStringList(column_keys));
        }
    }

    internal IReadOnlyList<string> GetTags()
    {
        return tags;
    }

    internal void SetTags(IReadOnlyList<string> value)
    {
        tags.Clear();

        foreach (string text in value)
        {
            tags.Add(text);
        }
    }

    internal BsonDocument GetFilter()
    {
        return filter;
    }

    /// <summary>
    /// Unlike SetOptions, SetFilter and SetOrder keep the caller's instance, so later changes to it
    /// show up here.
    /// </summary>
    internal void
        SetFilter(BsonDocument value)
    {
        filter = value;
    }

    internal BsonDocument GetOptions()
    {
        return options;
    }

    /// <summary>
    /// Stores a clone, so the caller can change its document without affecting this filter; a null
    /// value throws NullReferenceException.
    /// </summary>
    internal void SetOptions(BsonDocument value)
    {
        options = (BsonDocument)value.Clone();
    }

    internal BsonArray GetOrder()
    {
        return order;
    }

    internal void SetOrder(BsonArray value)
    {
        order = value;
    }

    [SpecialName]
    internal override IndexCollection CreateReader()
    {
        return IndexCollection.Default;
    }
}
