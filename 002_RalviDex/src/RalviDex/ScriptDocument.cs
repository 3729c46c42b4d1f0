/*
 * An EntityBase holding a title, a BsonArray of values and ClientOptions, all starting empty.
 * Clone builds a document with the same name and fills it through CopyFrom. CopyFrom copies the
 * base state, wraps the source's values in a new BsonArray and passes its parameters to a
 * ClientOptions constructor.
 */
using System;
using MongoDB.Bson;
namespace RalviDex;
internal sealed class ScriptDocument : EntityBase, ICloneable
{
    private string title;
    private BsonArray values;
    private ClientOptions parameters;
    internal ScriptDocument()
        : this(string.Empty)
    {
    }
    internal ScriptDocument(string name)
        : base(name)
    {
        SetTitle(string.Empty);
        SetValues(new BsonArray());
        SetParameters(new ClientOptions());
    }
    public object Clone()
    {
        ScriptDocument copy = new ScriptDocument(GetName());
        copy.CopyFrom(this);
        return copy;
    }
    /// <summary>
    /// The cast throws InvalidCastException if other is not a ScriptDocument, so only documents of
    /// this type may be compared.
    /// </summary>
    public override bool IsEqualTo(EntityBase other)
    {
        ScriptDocument document = (ScriptDocument)other;
        return base.IsEqualTo(other) && GetTitle() == document.GetTitle() && GetValues().Equals(document.GetValues()) && GetParameters().IsSameAs(document.GetParameters());
    }
    public override void CopyFrom(EntityBase other)
    {
        base.CopyFrom(other);
        ScriptDocument document = (ScriptDocument)other;
        SetTitle(document.GetTitle());
        // A new BsonArray over the source's elements, so adding or removing values on one document
        // does not change the other's list.
        SetValues(new BsonArray(document.GetValues()));
        SetParameters(new ClientOptions(document.GetParameters()));
    }
    internal string GetTitle()
    {
        return title;
    }
    internal void SetTitle(string value)
    {
        title = value;
    }
    internal BsonArray GetValues()
    {
        return values;
    }
    internal void SetValues(BsonArray value)
    {
        values = value;
    }
    internal ClientOptions GetParameters()
    {
        return parameters;
    }
    internal void SetParameters(ClientOptions value)
    {
        parameters = value;
    }
}
