/*
 * Converts parsed T-SQL scalar expressions into CLR numbers, strings or BSON values. The As
 * helpers return null when the expression is not a literal of a kind they accept. ToBsonValue
 * throws ScriptParseException for column references, binary expressions, unknown functions and any
 * other unsupported node. Literals are passed to LiteralBsonConverter, and function calls are
 * matched by name against a fixed list of handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using MongoDB.Bson;

internal static class ScalarExpressionExtensions
{
    /// <summary>
    /// Searched in list order, and the first handler whose FunctionName matches is used, so the
    /// order matters only if two handlers share a name.
    /// </summary>
    private static List<FunctionCallHandler> Handlers = new List<FunctionCallHandler>
    {
        new ObjectIdGenerator(),
        new TimestampFactory(),
        new CurrentTimeValue(),
        new DateTimeValue(),
        new IdFilterValue(),
        new BsonValueFilter(),
        new StringOrDecimalValue(),
        new MinKeyValueSource(),
        new MaxKeySentinel(),
        new LabelValueField(),
        new ReferenceBsonTemplate(),
        new NamedValueBuilder(),
        new NumberIndexBuilder()
    };

    internal static string AsStringLiteral(this ScalarExpression expression)
    {
        if (!(expression is StringLiteral literal))
        {
            return null;
        }
        return literal.Value;
    }

    /// <summary>
    /// Integer literals are parsed directly; numeric literals are parsed as Decimal128 and then
    /// converted with Decimal128.ToInt64. Real literals are not handled here and yield null.
    /// </summary>
    internal static long? AsLong(this ScalarExpression expression)
    {
        if (expression is IntegerLiteral integerLiteral)
        {
            // Integer literals are parsed as Int64 here, matching the long result.
            return long.Parse(integerLiteral.Value, CultureInfo.InvariantCulture);
        }
        if (expression is NumericLiteral numericLiteral)
        {
            return Decimal128.ToInt64(BsonConverter.ParseDecimal128(numericLiteral.Value));
        }
        return null;
    }

    internal static int? AsInt(this ScalarExpression expression)
    {
        if (expression is IntegerLiteral integerLiteral)
        {
            // Unlike AsLong, only integer literals are accepted here, and parsing goes through
            // BsonConverter.ParseInt32.
            return BsonConverter.ParseInt32(integerLiteral.Value);
        }
        return null;
    }

    internal static Decimal128? AsDecimal128(this ScalarExpression expression)
    {
        // Real, numeric and integer literals are tried in that order; any other expression yields
        // null.
        if (expression is RealLiteral realLiteral)
        {
            return BsonConverter.ParseDecimal128(realLiteral.Value);
        }
        if (expression is NumericLiteral numericLiteral)
        {
            return BsonConverter.ParseDecimal128(numericLiteral.Value);
        }
        if (expression is IntegerLiteral integerLiteral)
        {
            // An integer literal is parsed as Int64 and then widened to Decimal128.
            return new Decimal128(long.Parse(integerLiteral.Value, CultureInfo.InvariantCulture));
        }
        return null;
    }

    internal static BsonValue ToBsonValue(this ScalarExpression expression)
    {
        // Column references and binary expressions are rejected with their own messages before the
        // literal and function cases are tried.
        if (expression is ColumnReferenceExpression)
        {
            throw new ScriptParseException(StringLookup.GetString(-1399772836) + Environment.NewLine + StringLookup.GetString(-1399771500), expression);
        }
        if (expression is BinaryExpression)
        {
            throw new ScriptParseException(StringLookup.GetString(-1399771450), expression);
        }
        if (expression is Literal literal)
        {
            return LiteralBsonConverter.ToBsonValue(literal);
        }
        if (expression is FunctionCall call)
        {
            foreach (FunctionCallHandler handler in Handlers)
            {
                // string.Compare with ignoreCase true under the current culture, so a call reaches
                // the same handler whatever the letter case of the name.
                if (string.Compare(call.FunctionName.Value, handler.FunctionName(), true) == 0)
                {
                    return handler.Dispatch(call);
                }
            }
            // An unknown function name is reported with the call itself as the error location.
            throw new ScriptParseException(StringLookup.GetString(-1399771413) + call.FunctionName.Value + StringLookup.GetString(-1399670158), call);
        }
        throw new ScriptParseException(StringLookup.GetString(-1399771645) + expression.GetType().Name + StringLookup.GetString(-1399670158), expression);
    }
}
