/*
 * Function handler that takes two arguments, an integer and a name, and parses a text built from
 * both into a BSON value.
 */
using MongoDB.Bson;

internal sealed class LabelValueField : FunctionCallHandler {
    internal LabelValueField() : base(StringLookup.GetString(-1399772187), new int[]{2}) {
    }

    protected override BsonValue TranslateOverload(int overload) {
        int number = GetInt(0);
        string name = GetString(1);
        // The name goes through TextEscaper.NormalizeName before it is placed between looked-up
        // text fragments.
        return BsonConverter.ParseBinaryData($"{StringLookup.GetString(-1399772181)}{number}{StringLookup.GetString(-1399670167)}{TextEscaper.NormalizeName(name)}{StringLookup.GetString(-1399669886)}");
    }
}
