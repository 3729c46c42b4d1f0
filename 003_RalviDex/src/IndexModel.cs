/*
 * Describes one index as a mutable set of fields: name, flags, limit, kind, key list, per-kind
 * option objects and the raw document. The key list and option objects are created in the
 * constructor behind private setters. Callers change them in place through the getters rather than
 * replacing them.
 */
using MongoDB.Bson;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class IndexModel
{
    private string name;
    private bool background;
    private bool unique;
    private bool sparse;
    private int limit;
    private bool enabled;
    private IndexKind kind;
    private IList<BsonElementEntry> keys;
    private TextIndexOptions textOptions;
    private ExpiryOption expireAfter;
    private GeoBounds geoOptions;
    private IndexBits bitOptions;
    private BsonDocument raw;

    /// <summary>
    /// Defaults are an empty name, Ordinary kind, an empty key list and an empty raw document.
    /// Background, unique, sparse and enabled keep their field default of false, and limit stays 0.
    /// </summary>
    internal IndexModel()
    {
        this.SetName(string.Empty);
        this.SetKeys(new List<BsonElementEntry>());
        this.SetKind(IndexKind.Ordinary);
        this.SetTextOptions(new TextIndexOptions());
        this.SetExpireAfter(new ExpiryOption());
        this.SetGeoOptions(new GeoBounds());
        this.SetBitOptions(new IndexBits());
        this.SetRaw(new BsonDocument());
    }

    [SpecialName]
    internal string Name()
    {
        return this.name;
    }

    [SpecialName]
    internal void SetName(string value)
    {
        this.name = value;
    }

    [SpecialName]
    internal bool Background()
    {
        return this.background;
    }

    [SpecialName]
    internal void SetBackground(bool value)
    {
        this.background = value;
    }

    [SpecialName]
    internal bool Unique()
    {
        return this.unique;
    }

    [SpecialName]
    internal void SetUnique(bool value)
    {
        this.unique = value;
    }

    [SpecialName]
    internal bool Sparse()
    {
        return this.sparse;
    }

    [SpecialName]
    internal void SetSparse(bool value)
    {
        this.sparse = value;
    }

    [SpecialName]
    internal int Limit()
    {
        return this.limit;
    }

    [SpecialName]
    internal void SetLimit(int value)
    {
        this.limit = value;
    }

    [SpecialName]
    internal bool Enabled()
    {
        return this.enabled;
    }

    [SpecialName]
    internal void SetEnabled(bool value)
    {
        this.enabled = value;
    }

    /// <summary>
    /// True only for the exact name "_id_". C# string == is ordinal and case-sensitive, so "_ID_"
    /// gives false, and a model with the default empty name is never the id index.
    /// </summary>
    [SpecialName]
    internal bool IsIdIndex()
    {
        return (this.Name() == "_id_");
    }

    [SpecialName]
    internal IndexKind Kind()
    {
        return this.kind;
    }

    [SpecialName]
    internal void SetKind(IndexKind value)
    {
        this.kind = value;
    }

    /// <summary>
    /// Returns the live list, so adding to the result changes this model's keys directly.
    /// </summary>
    [SpecialName]
    internal IList<BsonElementEntry> Keys()
    {
        return this.keys;
    }

    [SpecialName]
    private void SetKeys(IList<BsonElementEntry> value)
    {
        this.keys = value;
    }

    [SpecialName]
    internal TextIndexOptions TextOptions()
    {
        return this.textOptions;
    }

    [SpecialName]
    private void SetTextOptions(TextIndexOptions value)
    {
        this.textOptions = value;
    }

    /// <summary>
    /// The returned ExpiryOption starts at -1.0 from its constructor.
    /// </summary>
    [SpecialName]
    internal ExpiryOption ExpireAfter()
    {
        return this.expireAfter;
    }

    [SpecialName]
    private void SetExpireAfter(ExpiryOption value)
    {
        this.expireAfter = value;
    }

    [SpecialName]
    internal GeoBounds GeoOptions()
    {
        return this.geoOptions;
    }

    [SpecialName]
    private void SetGeoOptions(GeoBounds value)
    {
        this.geoOptions = value;
    }

    [SpecialName]
    internal IndexBits BitOptions()
    {
        return this.bitOptions;
    }

    [SpecialName]
    private void SetBitOptions(IndexBits value)
    {
        this.bitOptions = value;
    }

    /// <summary>
    /// Unlike the option objects, the raw document can be swapped for another one through SetRaw.
    /// </summary>
    [SpecialName]
    internal BsonDocument Raw()
    {
        return this.raw;
    }

    [SpecialName]
    internal void SetRaw(BsonDocument value)
    {
        this.raw = value;
    }
}
