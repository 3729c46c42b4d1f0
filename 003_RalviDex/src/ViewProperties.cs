/*
 * Settings of a view: its name, the source collection it reads from, the aggregation pipeline and
 * the collation. Clone and CopyFrom make copies, and IsEqualTo compares all four parts, so edits
 * can be checked against an original.
 */
using MongoDB.Bson;
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

// Represents abstraction for view object
internal class ViewProperties : NamedItem, ICloneable
{
    private string sourceTable;
    private BsonArray pipeline;
    private CollationOptions collation;

    internal ViewProperties()
        : this(string.Empty)
    {
    }

    /// <summary>
    /// Starts with an empty source, an empty pipeline and a default collation, so the getters
    /// return non-null values after construction.
    /// </summary>
    internal ViewProperties(string name)
        : base(name)
    {
        SetSourceTable(string.Empty);
        SetPipeline(new BsonArray());
        SetCollation(new CollationOptions());
    }


    /// <summary>
    /// Builds a fresh instance and lets CopyFrom fill every field, base fields included.
    /// </summary>
    public object Clone()
    {
        var copy = new ViewProperties(GetName());
        copy.CopyFrom(this);
        return copy;
    }


    /// <summary>
    /// Requires item to be a ViewProperties; the base fields, source, pipeline and collation must
    /// all match.
    /// </summary>
    public override bool IsEqualTo(NamedItem item)
    {
        ViewProperties other = (ViewProperties)item;
        return (base.IsEqualTo(item) && GetSourceTable() == other.GetSourceTable()
             && GetPipeline().Equals(other.GetPipeline())
             && GetCollation().IsEquivalentTo(other.GetCollation()));
    }

    /// <summary>
    /// The pipeline goes into a new BsonArray, so adding or removing stages on one instance leaves
    /// the other's array unchanged.
    /// </summary>
    public override void CopyFrom(NamedItem item)
    {
        base.CopyFrom(item);
        ViewProperties other = (ViewProperties)item;
        SetSourceTable(other.GetSourceTable());
        SetPipeline(new BsonArray(other.GetPipeline()));
        SetCollation(new CollationOptions(other.GetCollation()));
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal string GetSourceTable()
    {
        return sourceTable;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal void SetSourceTable(string value)
    {
        sourceTable = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal BsonArray GetPipeline()
    {
        return pipeline;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal void SetPipeline(BsonArray value)
    {
        pipeline = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal CollationOptions GetCollation()
    {
        return collation;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal void SetCollation(CollationOptions value)
    {
        collation = value;
    }
}
