/// <summary>
/// Immutable pair of a name and a BSON value, both required, with ArgumentNullException for either
/// null. A default(NamedValue2) still holds nulls, because struct defaults skip the constructor.
/// </summary>
internal struct NamedValue2
{
    private readonly string name;
    private readonly MongoDB.Bson.BsonValue value;

    public NamedValue2(string name, MongoDB.Bson.BsonValue value)
    {
        this.name = name ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399771865));
        this.value = value ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399771862));
    }

    public readonly string GetName()
    {
        return name;
    }

    public readonly MongoDB.Bson.BsonValue GetValue()
    {
        return value;
    }
}
