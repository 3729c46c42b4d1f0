using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
internal static class SqlNameHelper
{
    internal static string ToDottedName(SchemaObjectName name) {
        StringBuilder builder = new StringBuilder();
        for (int index = 0; index < name.Identifiers.Count; index++)
        {
            // The test is on builder length rather than on index, so empty leading parts add no
            // dot: parts "", "dbo", "t" give "dbo.t".
            if (builder.Length != 0)
            {
                builder.Append('.');
            }
            builder.Append(name.Identifiers[index].Value);
        }
        return builder.ToString();
    }
    internal static string IdentifierToString(Identifier identifier) {
        return GetIdentifierValue(identifier);
    }
    internal static int ToInt32(IntegerLiteral literal) {
        return BsonConverter.ParseInt32(literal.Value);
    }
    internal static string NormalizeIdentifier(string name) {
        return TextEscaper.QuoteIfSpecial(name);
    }
    internal static string ReplaceEscapes(string text) {
        // The two replacements run in sequence, so the second one also sees any text produced by
        // the first.
        return text.Replace(StringLookup.GetString(-1399723740), StringLookup.GetString(-1399772387)).Replace(StringLookup.GetString(-1399772378), StringLookup.GetString(-1399772370));
    }
    private static string GetIdentifierValue(Identifier identifier) {
        return identifier.Value;
    }
    internal static string JoinIdentifiersSkippingMatch(MultiPartIdentifier identifier, string skipped) {
        string result = string.Empty;
        for (int count = identifier.Identifiers.Count, index = 0; index < count; index++)
        {
            Identifier part = identifier.Identifiers[index];
            // Drops only the first part, and only when there are several parts and that part
            // equals skipped exactly: [a, b] with "a" gives "b", but a lone [a] is kept.
            if (count == 1 || index > 0 || skipped != part.Value)
            {
                result = result + (result.Length != 0 ? StringLookup.GetString(-1399670158) : string.Empty) + NormalizeIdentifier(IdentifierToString(part));
            }
        }
        return result;
    }
    internal static string FirstIdentifierValue(MultiPartIdentifier identifier) {
        // Requires at least one part; with an empty identifier list the indexer throws.
        return identifier.Identifiers[0].Value;
    }
}
