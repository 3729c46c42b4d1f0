using MongoDB.Bson;

/// <summary>
/// Turns a one-argument function call into a binary value.
/// </summary>
internal sealed class NumberIndexBuilder : FunctionCallHandler
{
    /// <summary>
    /// Accepts only the one-argument form.
    /// </summary>
    internal NumberIndexBuilder() : base(StringLookup.GetString(-1399772166), new int[] { 1 })
    {
    }

    /// <inheritdoc/>
    protected override BsonValue TranslateOverload(int argumentCount)
    {
        string text = this.GetString(0);
        // Wraps the normalized argument between two fixed texts before parsing it as binary data.
        return BsonConverter.ParseBinaryData(StringLookup.GetString(-1399772401) + TextEscaper.NormalizeName(text) + StringLookup.GetString(-1399669886));
    }
}
