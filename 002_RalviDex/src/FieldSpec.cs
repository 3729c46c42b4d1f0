/// <summary>
/// Describes one field by name, collation, sort direction and ordinal. It can be copied, compared
/// by value with IsEqualTo and rendered as a BSON document. The ordinal takes part in the
/// comparison but is never written to BSON.
/// </summary>
internal sealed class FieldSpec
{
    private SortDirection2 direction;
    private int ordinal;
    /// <summary>
    /// Name and collation start as empty strings rather than null, so a new spec counts as empty
    /// and the collation test in ToBsonDocument compares against string.Empty.
    /// </summary>
    private string name = string.Empty;
    private string collation = string.Empty;

    internal FieldSpec()
    {
    }

    /// <summary>
    /// Copies all four values. other must not be null, because its getters are called directly.
    /// </summary>
    public FieldSpec(FieldSpec other)
    {
        SetName(other.GetName());
        SetCollation(other.GetCollation());
        SetDirection(other.GetDirection());
        SetOrdinal(other.GetOrdinal());
    }

    internal bool IsEqualTo(FieldSpec other)
    {
        if (this == other) {
            return true;
        }

        if (other == null) {
            return false;
        }

        if (GetType() != other.GetType()) {
            return false;
        }

        return GetName() == other.GetName() && GetCollation() == other.GetCollation() && GetDirection() == other.GetDirection() && GetOrdinal() == other.GetOrdinal();
    }

    internal MongoDB.Bson.BsonDocument ToBsonDocument()
    {
        MongoDB.Bson.BsonDocument document = new MongoDB.Bson.BsonDocument();

        if (!IsEmpty()) {
            // The name is always written for a non-empty spec. The collation is written only when
            // it is not empty, and the direction only when it is not the zero value.
            document.Add(StringLookup.GetString(-1399451395), (MongoDB.Bson.BsonValue)GetName());

            if (GetCollation() != string.Empty) {
                document.Add(StringLookup.GetString(-1399451635), (MongoDB.Bson.BsonValue)GetCollation());
            }

            if (GetDirection() != 0) {
                document.Add(StringLookup.GetString(-1399451619), (MongoDB.Bson.BsonValue)DirectionToString(GetDirection()));
            }
        }

        return document;
    }

    /// <summary>
    /// Maps directions 0, 1 and 2 to looked-up text. Any other value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static string DirectionToString(SortDirection2 direction)
    {
        string text;

        switch (direction) {
        case 0:
            text = StringLookup.GetString(-1399451601);
            break;
        case (SortDirection2)1:
            text = StringLookup.GetString(-1399451587);
            break;
        case (SortDirection2)2:
            text = StringLookup.GetString(-1399451581);
            break;
        default:
            throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399455536));
        }

        return text;
    }

    /// <summary>
    /// Only the name decides emptiness. A spec with a collation but an empty name still serializes
    /// to an empty document.
    /// </summary>
    internal bool IsEmpty()
    {
        return GetName() == string.Empty;
    }

    internal string GetName()
    {
        return name;
    }

    internal void SetName(string value)
    {
        name = value;
    }

    internal string GetCollation()
    {
        return collation;
    }

    internal void SetCollation(string value)
    {
        collation = value;
    }

    internal SortDirection2 GetDirection()
    {
        return direction;
    }

    internal void SetDirection(SortDirection2 value)
    {
        direction = value;
    }

    internal int GetOrdinal()
    {
        return ordinal;
    }

    internal void SetOrdinal(int value)
    {
        ordinal = value;
    }
}
