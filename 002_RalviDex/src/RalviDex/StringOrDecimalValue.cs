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
            // The text is placed inside quotes unchanged, so a quote within it ends the literal.
            return BsonConverter.ParseDecimal128("CAST('" + text + "' AS char)");
        }
        MongoDB.Bson.Decimal128 number = GetDecimal128(0);
        return BsonConverter.ParseDecimal128("CAST('" + BsonConverter.FormatDecimal128(number) + "' AS char)");
    }
}
