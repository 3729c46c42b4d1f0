using MongoDB.Bson;
namespace RalviDex;
internal sealed class StringOrDecimalValue : FunctionCallHandler
{
    internal StringOrDecimalValue()
        : base("var_CanShowPrimaryKeys", new int[1] { 1 })
    {
    }
    /// <summary>
    /// Both branches ignore argumentIndex and read argument 0, trying a string before a decimal.
    /// </summary>
    protected override BsonValue TranslateOverload(int argumentIndex)
    {
        string text = TryGetString(0);
        if (text != null)
        {
            // The text is placed inside quotes with each quote within it doubled, so the literal stays whole.
            return BsonConverter.ParseDecimal128("CAST('" + text.Replace("'", "''") + "' AS char)");
        }
        MongoDB.Bson.Decimal128 number = GetDecimal128(0);
        return BsonConverter.ParseDecimal128("CAST('" + BsonConverter.FormatDecimal128(number) + "' AS char)");
    }
}
