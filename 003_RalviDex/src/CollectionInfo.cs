using System;
using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// The collection information.
/// </summary>
internal class CollectionInfo
{
    /// <summary>
    /// The count.
    /// </summary>
    private int count;

    /// <summary>
    /// The size.
    /// </summary>
    private int size;

    /// <summary>
    /// The owner.
    /// </summary>
    private string owner;

    /// <summary>
    /// The source.
    /// </summary>
    private string source;

    /// <summary>
    /// The target.
    /// </summary>
    private string target;

    /// <summary>
    /// The document.
    /// </summary>
    private BsonDocument document;

    /// <summary>
    /// The creation time.
    /// </summary>
    private DateTime createdAt;

    /// <summary>
    /// The description.
    /// </summary>
    private string description;

    /// <summary>
    /// The tags.
    /// </summary>
    private readonly IList<string> tags;

    /// <summary>
    /// Initializes a new instance of the <see cref="CollectionInfo"/> class.
    /// </summary>
    internal CollectionInfo()
    {
        // Count and size start at 0 and the target at null, because the constructor never sets
        // them.
        this.tags = new List<string>();
        this.SetOwner(string.Empty);
        this.SetSource(string.Empty);
        // A null document means no document has been set yet.
        this.SetDocument(null);
        // DateTime.MinValue means no creation time has been set.
        this.SetCreatedAt(DateTime.MinValue);
        this.SetDescription(string.Empty);
    }

    /// <summary>
    /// Gets the tags.
    /// </summary>
    internal IList<string> GetTags()
    {
        // Returns the live list, so callers add or remove tags directly; the list itself is never
        // replaced.
        return this.tags;
    }

    /// <summary>
    /// Gets the count.
    /// </summary>
    internal int GetCount()
    {
        return this.count;
    }

    /// <summary>
    /// Sets the count.
    /// </summary>
    /// <param name="value">The value.</param>
    internal void SetCount(int value)
    {
        this.count = value;
    }

    /// <summary>
    /// Gets the size.
    /// </summary>
    internal int GetSize()
    {
        return this.size;
    }

    /// <summary>
    /// Sets the size.
    /// </summary>
    /// <param name="value">The value.</param>
    internal void SetSize(int value)
    {
        // An int field, so a size above int.MaxValue cannot be stored.
        this.size = value;
    }

    /// <summary>
    /// Gets the owner.
    /// </summary>
    internal string GetOwner()
    {
        return this.owner;
    }

    /// <summary>
    /// Sets the owner.
    /// </summary>
    /// <param name="value">The value.</param>
    internal void SetOwner(string value)
    {
        this.owner = value;
    }

    /// <summary>
    /// Gets the source.
    /// </summary>
    internal string GetSource()
    {
        return this.source;
    }

    /// <summary>
    /// Sets the source.
    /// </summary>
    /// <param name="value">The value.</param>
    internal void SetSource(string value)
    {
        this.source = value;
    }

    /// <summary>
    /// Gets the target.
    /// </summary>
    internal string GetTarget()
    {
        return this.target;
    }

    /// <summary>
    /// Sets the target.
    /// </summary>
    /// <param name="value">The value.</param>
    internal void SetTarget(string value)
    {
        this.target = value;
    }

    /// <summary>
    /// Gets the document.
    /// </summary>
    internal BsonDocument GetDocument()
    {
        return this.document;
    }

    /// <summary>
    /// Sets the document.
    /// </summary>
    /// <param name="value">The value.</param>
    internal void SetDocument(BsonDocument value)
    {
        this.document = value;
    }

    /// <summary>
    /// Gets the creation time.
    /// </summary>
    internal DateTime GetCreatedAt()
    {
        return this.createdAt;
    }

    /// <summary>
    /// Sets the creation time.
    /// </summary>
    /// <param name="value">The value.</param>
    internal void SetCreatedAt(DateTime value)
    {
        this.createdAt = value;
    }

    /// <summary>
    /// Gets the description.
    /// </summary>
    internal string GetDescription()
    {
        return this.description;
    }

    /// <summary>
    /// Sets the description.
    /// </summary>
    /// <param name="value">The value.</param>
    internal void SetDescription(string value)
    {
        this.description = value;
    }
}
