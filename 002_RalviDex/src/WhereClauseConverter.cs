/*
 * Turns a ScriptDom WHERE clause into a MongoDB filter document. ToBson passes the search
 * condition to ConvertCondition, which recurses through the boolean tree. Comparisons, IN, LIKE
 * and IS NULL become one-element field documents, while AND and OR become an operator key over a
 * two-item array. Field names come from ConvertField, values from
 * ScalarExpressionExtensions.ToBsonValue, and BuildCondition picks most documents' shape.
 * FlattenOperator then merges directly nested AND nodes, and afterwards OR nodes, into single
 * arrays.
 */
using System;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

internal sealed class WhereClauseConverter
{
    /// <summary>
    /// May be null, in which case ToBson returns null rather than an empty filter.
    /// </summary>
    private readonly WhereClause whereClause;

    internal WhereClauseConverter(WhereClause whereClause)
    {
        this.whereClause = whereClause;
    }

    internal MongoDB.Bson.BsonDocument ToBson()
    {
        if (whereClause == null)
        {
            return null;
        }

        // Every returning branch of ConvertCondition builds a BsonDocument, so this cast holds.
        // Unsupported input throws before it is reached.
        MongoDB.Bson.BsonDocument filter = (MongoDB.Bson.BsonDocument)ConvertCondition(whereClause.SearchCondition);
        // AND is flattened before OR, and each pass rewrites only arrays under its own key.
        FlattenOperator(filter, StringLookup.GetString(-1399845330));
        FlattenOperator(filter, StringLookup.GetString(-1399845194));

        return filter;
    }

    #region Helper methods

    /// <summary>
    /// Each returned document has exactly one element. FlattenOperator relies on this when it
    /// checks single-element operands.
    /// </summary>
    private MongoDB.Bson.BsonValue ConvertCondition(BooleanExpression expression)
    {
        switch (expression)
        {
            case BooleanBinaryExpression binary:
                // Both sides are converted first, so grouping follows the parse tree. For example,
                // a AND b OR c yields an Or array holding the And node and c.
                string logicalOperator = GetLogicalOperator(binary.BinaryExpressionType);
                MongoDB.Bson.BsonValue firstCondition = ConvertCondition(binary.FirstExpression);
                MongoDB.Bson.BsonValue secondCondition = ConvertCondition(binary.SecondExpression);
                return BuildCondition(logicalOperator, firstCondition, secondCondition);
            case BooleanComparisonExpression comparison:
                string comparisonOperator = GetComparisonOperator(comparison);
                // The column must be on the left. For example, 5 = x sends the literal to
                // ConvertField, which throws.
                MongoDB.Bson.BsonValue comparedField = ConvertField(comparison.FirstExpression);
                MongoDB.Bson.BsonValue comparedValue = ScalarExpressionExtensions.ToBsonValue(comparison.SecondExpression);
                return BuildCondition(comparisonOperator, comparedField, comparedValue);
            case InPredicate inPredicate:
                // Example: x IN (1, 2) gives x mapped to a document of the IN key over [1, 2],
                // built through BuildCondition's operator branch.
                MongoDB.Bson.BsonArray values = new MongoDB.Bson.BsonArray();
                foreach (ScalarExpression item in inPredicate.Values)
                {
                    values.Add(ScalarExpressionExtensions.ToBsonValue(item));
                }

                MongoDB.Bson.BsonValue inField = ConvertField(inPredicate.Expression);
                return BuildCondition(StringLookup.GetString(-1399846665), inField, values);
            case LikePredicate like:
                MongoDB.Bson.BsonValue likeField = ConvertField(like.FirstExpression);
                if (!likeField.IsString)
                {
                    throw new ScriptParseException(StringLookup.GetString(-1399771843), like.FirstExpression);
                }

                // The pattern must convert to a BSON string. It becomes a regular expression
                // through SqlNameHelper.ReplaceEscapes, and the field-to-regex document is built
                // here without going through BuildCondition.
                MongoDB.Bson.BsonValue pattern = ScalarExpressionExtensions.ToBsonValue(like.SecondExpression);
                if (!pattern.IsString)
                {
                    throw new ScriptParseException(StringLookup.GetString(-1399771824), like.SecondExpression);
                }

                MongoDB.Bson.BsonRegularExpression regex = new MongoDB.Bson.BsonRegularExpression(SqlNameHelper.ReplaceEscapes(pattern.AsString));

                return new MongoDB.Bson.BsonDocument
                {
                    {
                        likeField.ToString(),
                        new MongoDB.Bson.BsonDocument
                        {
                            { StringLookup.GetString(-1399845496), regex }
                        }
                    }
                };
            case BooleanIsNullExpression isNull:
                MongoDB.Bson.BsonValue nullField = ConvertField(isNull.Expression);
                MongoDB.Bson.BsonDocument nullCondition = new MongoDB.Bson.BsonDocument();
                // IS NOT NULL reuses the not-equal key with a null operand. IS NULL uses the same
                // field-to-value shorthand that equality gets.
                if (isNull.IsNot)
                {
                    nullCondition.Add(nullField.ToString(), new MongoDB.Bson.BsonDocument { { StringLookup.GetString(-1399846651), MongoDB.Bson.BsonNull.Value } });
                }
                else
                {
                    nullCondition.Add(nullField.ToString(), MongoDB.Bson.BsonNull.Value);
                }

                return nullCondition;
            case BooleanParenthesisExpression parenthesis:
                return ConvertCondition(parenthesis.Expression);
            default:
                // Other boolean nodes, such as NOT or BETWEEN, end here with no message.
                throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// Only column references become field names, built by SqlNameHelper from the multi-part
    /// identifier. A literal or any other scalar, such as a function call, raises
    /// ScriptParseException tied to that fragment.
    /// </summary>
    private static MongoDB.Bson.BsonValue ConvertField(ScalarExpression expression)
    {
        switch (expression)
        {
            case ColumnReferenceExpression column:
                return new MongoDB.Bson.BsonString(SqlNameHelper.JoinIdentifiersSkippingMatch(column.MultiPartIdentifier, string.Empty));
            case Literal literal:
                throw new ScriptParseException(StringLookup.GetString(-1399771787) + literal.Value + StringLookup.GetString(-1399676314), literal);
            default:
                throw new ScriptParseException(StringLookup.GetString(-1399774577) + expression.GetType().Name + StringLookup.GetString(-1399670158), expression);
        }
    }

    /// <summary>
    /// !&lt; and !&gt; reuse the keys of &gt;= and &lt;=, and both not-equal spellings share one
    /// key. Outer-join comparison types are reported as script errors.
    /// </summary>
    private static string GetComparisonOperator(BooleanComparisonExpression comparison)
    {
        switch (comparison.ComparisonType)
        {
            case BooleanComparisonType.Equals:
                return StringLookup.GetString(-1399845915);
            case BooleanComparisonType.GreaterThan:
                return StringLookup.GetString(-1399846084);
            case BooleanComparisonType.LessThan:
                return StringLookup.GetString(-1399846840);
            case BooleanComparisonType.GreaterThanOrEqualTo:
                return StringLookup.GetString(-1399846773);
            case BooleanComparisonType.LessThanOrEqualTo:
                return StringLookup.GetString(-1399846492);
            case BooleanComparisonType.NotEqualToBrackets:
                return StringLookup.GetString(-1399846651);
            case BooleanComparisonType.NotEqualToExclamation:
                return StringLookup.GetString(-1399846651);
            case BooleanComparisonType.NotLessThan:
                return StringLookup.GetString(-1399846773);
            case BooleanComparisonType.NotGreaterThan:
                return StringLookup.GetString(-1399846492);
            case BooleanComparisonType.LeftOuterJoin:
                throw new ScriptParseException(StringLookup.GetString(-1399774540), comparison);
            case BooleanComparisonType.RightOuterJoin:
                throw new ScriptParseException(StringLookup.GetString(-1399774504), comparison);
            default:
                throw new InvalidOperationException(StringLookup.GetString(-1399774707) + comparison.ComparisonType + StringLookup.GetString(-1399670158));
        }
    }

    /// <summary>
    /// Only AND and OR are mapped, and ToBson flattens exactly these two keys.
    /// </summary>
    private static string GetLogicalOperator(BooleanBinaryExpressionType expressionType)
    {
        switch (expressionType)
        {
            case BooleanBinaryExpressionType.And:
                return StringLookup.GetString(-1399845330);
            case BooleanBinaryExpressionType.Or:
                return StringLookup.GetString(-1399845194);
            default:
                throw new InvalidOperationException(StringLookup.GetString(-1399774680) + expressionType + StringLookup.GetString(-1399670158));
        }
    }

    /// <summary>
    /// Builds one of three shapes. Equality on a string field with a non-document value becomes the
    /// field mapped to the value. Other equality, the listed comparisons and IN become the field
    /// mapped to a one-key operator document. The logical keys become the operator mapped to [left,
    /// right]. Example: x &gt; 5 gives x over a document of the greater-than key and 5.
    /// </summary>
    private static MongoDB.Bson.BsonValue BuildCondition(string operatorName, MongoDB.Bson.BsonValue left, MongoDB.Bson.BsonValue right)
    {
        MongoDB.Bson.BsonDocument condition = new MongoDB.Bson.BsonDocument();
        if (operatorName == StringLookup.GetString(-1399845915) && left.IsString && !right.IsBsonDocument)
        {
            condition.Add(left.AsString, right);
        }
        else if (operatorName == StringLookup.GetString(-1399845915) ||
                 operatorName == StringLookup.GetString(-1399846084) ||
                 operatorName == StringLookup.GetString(-1399846773) ||
                 operatorName == StringLookup.GetString(-1399846840) ||
                 operatorName == StringLookup.GetString(-1399846492) ||
                 operatorName == StringLookup.GetString(-1399846651) ||
                 operatorName == StringLookup.GetString(-1399846665))
        {
            condition.Add(left.ToString(), new MongoDB.Bson.BsonDocument(operatorName, right));
        }
        else
        {
            condition.Add(operatorName, new MongoDB.Bson.BsonArray(new MongoDB.Bson.BsonValue[] { left, right }));
        }

        return condition;
    }

    /// <summary>
    /// Works in place. When an element is named operatorName and its array holds at least two
    /// operands, each operand that is a one-element document under that same name with an array
    /// value is replaced by that array's items at the same position. Other arrays are searched
    /// recursively for child documents, and non-array values are never entered.
    /// </summary>
    private void FlattenOperator(MongoDB.Bson.BsonDocument document, string operatorName)
    {
        for (int index = 0; index < document.ElementCount; index++)
        {
            MongoDB.Bson.BsonElement element = document.GetElement(index);
            if (element.Value is MongoDB.Bson.BsonArray operands)
            {
                if (element.Name == operatorName &&
                    operands.Count >= 2)
                {
                    int i = 0;
                    // An index is used instead of foreach because the array changes while it is
                    // walked. After a splice, i stays put so the first inserted item is checked
                    // again, which collapses deeper chains: [And over [And over [a, b], c], d]
                    // becomes [And over [a, b], c, d], then [a, b, c, d].
                    while (i < operands.Count)
                    {
                        if (operands[i] is MongoDB.Bson.BsonDocument operand &&
                            operand.ElementCount == 1)
                        {
                            MongoDB.Bson.BsonElement nested = operand.GetElement(0);
                            if (nested.Name == operatorName)
                            {
                                MongoDB.Bson.BsonArray nestedOperands;
                                nested = operand.GetElement(0);
                                nestedOperands = nested.Value as MongoDB.Bson.BsonArray;
                                if (nestedOperands != null)
                                {
                                    operands.RemoveAt(i);
                                    for (int k = 0; k < nestedOperands.Count; k++)
                                    {
                                        operands.Insert(i + k, nestedOperands[k]);
                                    }

                                    continue;
                                }
                            }
                        }

                        i++;
                    }
                }
                else
                {
                    // Recursion happens only in this branch, so operands of an array flattened
                    // above are not searched. foreach works here because recursion changes only
                    // the child documents' own arrays.
                    foreach (MongoDB.Bson.BsonValue item in operands)
                    {
                        if (item is MongoDB.Bson.BsonDocument child)
                        {
                            FlattenOperator(child, operatorName);
                        }
                    }
                }
            }
        }
    }

    #endregion
}
