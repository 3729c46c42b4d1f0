/*
 * Definition of a view: the name held by EntityBase plus the source name, the aggregation pipeline
 * and the collation. CopyFrom builds a new pipeline array and a new CollationOptions from the
 * source's, so adding or removing stages in a copy leaves the original array unchanged. Clone
 * relies on CopyFrom, and IsEqualTo compares every field.
 */
using MongoDB.Bson;
using System;


public class ViewProperties : EntityBase, ICloneable
{
    private string viewOn;
    private BsonArray pipeline;
    private CollationOptions collation;
    internal ViewProperties()
        : this(string.Empty)
    {
    }
    internal ViewProperties(string name)
        : base(name)
    {
        // Defaults are an empty source, an empty pipeline and a fresh collation, so none of them
        // is null after construction.
        ViewOn = string.Empty;
        Pipeline = new BsonArray();
        Collation = new CollationOptions();
    }
    public object Clone()
    {
        ViewProperties properties = new ViewProperties(GetName());
        // The name is passed to the constructor, and CopyFrom fills in every other field.
        properties.CopyFrom(this);
        return properties;
    }
    public override bool IsEqualTo(EntityBase other)
    {
        // The cast throws InvalidCastException when other is not a ViewProperties.
        ViewProperties view = (ViewProperties)other;
        // BsonArray.Equals compares the elements in order, so the same stages in a different order
        // do not match.
        return base.IsEqualTo(other) && ViewOn == view.ViewOn && Pipeline.Equals(view.Pipeline) && Collation.Equals(view.Collation);
    }
    public override void CopyFrom(EntityBase other)
    {
        base.CopyFrom(other);
        ViewProperties view = (ViewProperties)other;
        ViewOn = view.ViewOn;
        // A new array holding the same element values, so stage lists no longer share one array.
        Pipeline = new BsonArray(view.Pipeline);
        Collation = new CollationOptions(view.Collation);
    }
    internal string ViewOn
    {
        get
        {
            return viewOn;
        }
        set
        {
            viewOn = value;
        }
    }
    internal BsonArray Pipeline
    {
        get
        {
            return pipeline;
        }
        set
        {
            pipeline = value;
        }
    }
    internal CollationOptions Collation
    {
        get
        {
            return collation;
        }
        set
        {
            collation = value;
        }
    }
}
