/*
 * Plain data holder for one BSON value plus descriptive metadata about it: a display name, sort
 * order, kind, category, description and a properties document. The raw value is fixed at
 * construction, and every other field is set through its setter afterward.
 */
using MongoDB.Bson;

internal sealed class BsonNodeModel
{
    private readonly BsonValue rawValue;

    private string displayName;

    private long sortOrder;

    private string kind;

    private string category;

    private string description;

    private BsonDocument properties;

    /// <summary>
    /// The four text fields start as empty strings rather than null; the sort order starts at zero,
    /// and properties stays null until SetProperties is called.
    /// </summary>
    internal BsonNodeModel(BsonValue value)
    {
        rawValue = value;
        SetDisplayName(string.Empty);
        SetKind(string.Empty);
        SetCategory(string.Empty);
        SetDescription(string.Empty);
    }

    internal BsonValue GetRawValue()
    {
        return rawValue;
    }

    internal string GetDisplayName()
    {
        return displayName;
    }

    internal void SetDisplayName(string value)
    {
        displayName = value;
    }

    internal long GetSortOrder()
    {
        return sortOrder;
    }

    internal void SetSortOrder(long value)
    {
        sortOrder = value;
    }

    internal string GetKind()
    {
        return kind;
    }

    internal void SetKind(string value)
    {
        kind = value;
    }

    internal string GetCategory()
    {
        return category;
    }

    internal void SetCategory(string value)
    {
        category = value;
    }

    internal string GetDescription()
    {
        return description;
    }

    internal void SetDescription(string value)
    {
        description = value;
    }

    internal BsonDocument GetProperties()
    {
        return properties;
    }

    internal void SetProperties(BsonDocument value)
    {
        properties = value;
    }
}
