using System;
using MongoDB.Bson;

/// <summary>
/// Provides functions for building a query to get, drop, or create an index.
/// </summary>
internal sealed class IndexCommandBuilder
{
	public IndexCommandBuilder()
	{
	}

	/// <summary>
	/// Returns a query to create, get, or drop indexes for the specified document.
	/// </summary>
	/// <param name="node">The document.</param>
	/// <param name="indexType">The operation.</param>
	/// <returns>A query or command.</returns>
	internal string ToScript(ScriptDocument node, PageOperation indexType)
	{
		// Only Create, Drop and Find are handled; any other operation falls through to the
		// ArgumentOutOfRangeException below.
		switch (indexType)
		{
			case PageOperation.Create:
			{
				return this.Query_GetStringToIndexesForCurrentNode_Create(node);
			}
			case PageOperation.Drop:
			{
				// The node name is passed through TextEscaper.QuoteLiteral here, as in the
				// Create branch.
				return StringConsts.DROP_STADARD_INDEXES_FOR_STR + TextEscaper.QuoteLiteral(node.GetName()) + ").DropAllIndexes()";
			}
			case PageOperation.Find:
			{
				return StringConsts.GET_STADARD_INDEXES_FOR_STR + TextEscaper.QuoteLiteral(node.GetName()) + ").find()";
			}
		}
		// по умолчанию
		throw new ArgumentOutOfRangeException(nameof(indexType), indexType, null);
	}

	/// <summary>
	/// Gets a BSON document with the name, key field, options and, if present, the partial filter expression.
	/// </summary>
	/// <param name="node">The document.</param>
	/// <returns>A BSON document.</returns>
	internal BsonDocument ToDocument(ScriptDocument node)
	{
		// Keys are added in a fixed order of name, key, options and then the optional partial
		// filter, and the result mirrors that order.
		BsonDocument geoJsonDocument = new BsonDocument();
		geoJsonDocument.Add(StringConsts.INDEX_NAME_KEY, node.GetName());
		geoJsonDocument.Add(StringConsts.INDEX_KEY_FIELD, node.GetTitle());
		geoJsonDocument.Add(StringConsts.INDEX_OPTIONS_FIELD, node.GetValues());
		// The partial filter entry is added only when the parameters are non-empty, so an empty
		// filter never appears in the document.
		if (!node.GetParameters().IsEmpty())
		{
			geoJsonDocument.Add(StringConsts.INDEX_PARTIAL_FILTER_EXPRESSION_KEY, node.GetParameters().ToBsonDocument());
		}
		return geoJsonDocument;
	}

	#region private members

	/// <summary>
	/// Builds a query for the "Create" command.
	/// </summary>
	/// <param name="node">The document.</param>
	/// <returns>A query or command.</returns>
	private string Query_GetStringToIndexesForCurrentNode_Create(ScriptDocument node)
	{
		// Indentation is enabled so the options and the filter are formatted across several lines.
		BsonConverter jsonSetting = new BsonConverter();
		jsonSetting.SetIndent(true);
		string result;
		BsonConverter settings = jsonSetting;
		result = StringConsts.CREATE_STADARD_INDEXES_FOR_STR_OPENNING_PART;
		// The name and title are quoted as literals, so quotes inside them cannot end the string
		// early in the generated command.
		result += TextEscaper.QuoteLiteral(node.GetName());
		result += StringConsts.CREATE_STADARD_INDEXES_FOR_STR_MIDDLE_PART;
		result += TextEscaper.QuoteLiteral(node.GetTitle());
		// The same separator constant is used between name and title and again between title and
		// options.
		result += StringConsts.CREATE_STADARD_INDEXES_FOR_STR_MIDDLE_PART;
		result += settings.FormatValue(node.GetValues());
		if (!node.GetParameters().IsEmpty())
		{
			BsonDocument filterExpression = new BsonDocument(StringConsts.INDEX_PARTIAL_FILTER_EXPRESSION_KEY, node.GetParameters().ToBsonDocument());
			// The filter text is indented by two levels so it lines up inside the enclosing braces
			// of the generated command.
			string indexPartialFilterExpression = TextHelpers2.IndentLines(settings.FormatValue(filterExpression), 2);
			result = result + StringConsts.CREATE_STADARD_INDEXES_FOR_STR_MIDDLE_PART_WITH_BRACE + indexPartialFilterExpression;
		}
		// The closing part is appended on both paths, with or without the partial filter.
		result += StringConsts.CREATE_STADARD_INDEXES_FOR_STR_CLOSSING_PART;
		return result;
	}

	#endregion
}
