/*
 * Turns one parsed T-SQL SELECT into a QueryRequest2 built from BSON documents. TranslateSelect
 * rejects GROUP BY and DISTINCT, then fills the request in a fixed order: FROM, the select list,
 * TOP, WHERE through WhereClauseConverter, and the document from SortSpecBuilder. Any construct it
 * does not handle raises ScriptParseException carrying the offending fragment, so callers can
 * point at the source position.
 */
using System;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using MongoDB.Bson;

internal static class SqlQueryTranslator
{
	internal static NamedItem4 TranslateSelect(StatementInfo statement)
	{
		// The casts throw InvalidCastException when the statement is not a SelectStatement, or
		// when its query expression is not a plain QuerySpecification, as with a UNION.
		QuerySpecification querySpecification = (QuerySpecification)((SelectStatement)statement.GetStatement()).QueryExpression;
		if (querySpecification.GroupByClause != null)
		{
			throw new ScriptParseException(StringLookup.GetString(-1399771608), querySpecification.GroupByClause);
		}
		QueryRequest2 request = new QueryRequest2();
		ValidateNoDistinct(querySpecification);
		// ApplySelectElements reads request.GetDescription(), so it runs after the request has
		// passed through the table resolver here.
		ApplyFrom(querySpecification, request);
		ApplySelectElements(querySpecification, request, statement);
		ApplyTop(querySpecification, request);
		WhereClauseConverter whereConverter = new WhereClauseConverter(querySpecification.WhereClause);
		request.SetFilter(whereConverter.ToBson());
		SortSpecBuilder sortBuilder = new SortSpecBuilder(querySpecification);
		request.SetProjection(sortBuilder.ToSortDocument());
		return request;
	}

	/// <summary>
	/// Any explicit row filter is rejected, so SELECT ALL fails as well as SELECT DISTINCT.
	/// </summary>
	private static void ValidateNoDistinct(QuerySpecification querySpecification)
	{
		if (querySpecification.UniqueRowFilter != UniqueRowFilter.NotSpecified)
		{
			throw new ScriptParseException(StringLookup.GetString(-1399771563), querySpecification);
		}
	}

	private static void ApplyTop(QuerySpecification querySpecification, QueryRequest2 request)
	{
		if (querySpecification.TopRowFilter == null)
		{
			request.SetSkip(null);
			request.SetLimit(null);
		}
		else
		{
			if (querySpecification.TopRowFilter.Percent)
			{
				throw new ScriptParseException(StringLookup.GetString(-1399771534), querySpecification.TopRowFilter);
			}
			if (!(querySpecification.TopRowFilter.Expression is ParenthesisExpression parenthesisExpression))
			{
				throw new ScriptParseException(StringLookup.GetString(-1399771238), querySpecification.TopRowFilter.Expression);
			}
			if (!(parenthesisExpression.Expression is IntegerLiteral topLiteral))
			{
				throw new ScriptParseException(StringLookup.GetString(-1399771179), parenthesisExpression.Expression);
			}
			request.SetSkip(SqlNameHelper.ToInt32(topLiteral));
		}
	}

	/// <summary>
	/// Requires exactly one table reference. A missing FROM and an empty list share one message.
	/// Comma-separated tables fail at the first reference, joins get their own message, and any
	/// other reference type is reported by its type name.
	/// </summary>
	private static void ApplyFrom(QuerySpecification querySpecification, QueryRequest2 request)
	{
		if (querySpecification.FromClause?.TableReferences == null)
		{
			throw new ScriptParseException(StringLookup.GetString(-1399771137), querySpecification);
		}
		if (querySpecification.FromClause.TableReferences.Count == 0)
		{
			throw new ScriptParseException(StringLookup.GetString(-1399771137), querySpecification.FromClause);
		}
		if (querySpecification.FromClause.TableReferences.Count > 1)
		{
			throw new ScriptParseException(StringLookup.GetString(-1399771363), querySpecification.FromClause.TableReferences[0]);
		}
		TableReference tableReference = querySpecification.FromClause.TableReferences[0];
		if (tableReference is NamedTableReference namedTableReference)
		{
			TableTargetResolver.ApplyTableTarget(namedTableReference, request);
		}
		else
		{
			if (tableReference is JoinTableReference)
			{
				throw new ScriptParseException(StringLookup.GetString(-1399771322), tableReference);
			}
			throw new ScriptParseException(StringLookup.GetString(-1399771289) + tableReference.GetType().Name + StringLookup.GetString(-1399670158), tableReference);
		}
	}

	/// <summary>
	/// Collects each plain column reference into a document with the value 1, so SELECT a, b yields
	/// {a: 1, b: 1}.
	/// </summary>
	private static void ApplySelectElements(QuerySpecification querySpecification, QueryRequest2 request, StatementInfo statement)
	{
		BsonDocument bsonDocument = new BsonDocument();
		foreach (SelectElement sqlElement in querySpecification.SelectElements)
		{
			SelectScalarExpression selectScalarExpression = sqlElement as SelectScalarExpression;
			if (selectScalarExpression != null)
			{
				ScalarExpression expression = selectScalarExpression.Expression;
				if (!(expression is ColumnReferenceExpression columnReference))
				{
					if (!(expression is Literal literal))
					{
						if (expression is FunctionCall functionCall)
						{
							if (string.Equals(functionCall.FunctionName.Value, StringLookup.GetString(-1399716382), StringComparison.OrdinalIgnoreCase))
							{
								// The count form is accepted only with a single wildcard argument
								// and as the sole select element. It adds no column and only sets
								// WithCount.
								if (functionCall.Parameters.Count == 1 && functionCall.Parameters[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard })
								{
									if (querySpecification.SelectElements.Count != 1)
									{
										throw new ScriptParseException(StringLookup.GetString(-1399772008), functionCall);
									}
									request.SetWithCount(true);
									continue;
								}
								throw new ScriptParseException(StringLookup.GetString(-1399771930), functionCall);
							}
							throw new ScriptParseException(StringLookup.GetString(-1399772145) + GetFragmentText(functionCall, statement) + StringLookup.GetString(-1399676314), functionCall);
						}
						// A scalar expression that is not a column, literal or function call is
						// skipped without error.
						continue;
					}
					throw new ScriptParseException(StringLookup.GetString(-1399772026) + literal.Value + StringLookup.GetString(-1399676314), literal);
				}
				bsonDocument.Add(SqlNameHelper.JoinIdentifiersSkippingMatch(columnReference.MultiPartIdentifier, request.GetDescription()), 1);
			}
			else if (!(sqlElement is SelectStarExpression))
			{
				throw new ScriptParseException(StringLookup.GetString(-1399772116) + sqlElement.GetType().Name + StringLookup.GetString(-1399670158), sqlElement);
			}
		}
		// SELECT * and a count-only select leave the document empty, and the request then receives
		// null.
		request.SetSort((bsonDocument.ElementCount == 0) ? null : bsonDocument);
	}

	/// <summary>
	/// Maps the fragment's absolute offset into the statement's source text. With the statement at
	/// offset 100, column 0, and a fragment starting at 110 with length 5, this takes Substring(10,
	/// 5).
	/// </summary>
	private static string GetFragmentText(TSqlFragment fragment, StatementInfo statement)
	{
		return statement.GetSourceText().Substring(fragment.StartOffset - statement.GetOffset() + statement.GetColumn(), fragment.FragmentLength);
	}
}
