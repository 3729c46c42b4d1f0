/// <summary>
/// Text pieces of IndexCommandBuilder's view script and view create command: the same text and keys
/// that ViewScriptBuilder writes for a view (db.createView(name, viewOn, pipeline[, collation])).
/// </summary>
internal static class StringConsts
{
	internal const string CREATE_STADARD_INDEXES_FOR_STR_OPENNING_PART = "db.createView(";
	internal const string CREATE_STADARD_INDEXES_FOR_STR_MIDDLE_PART = ",\r\n  ";
	internal const string CREATE_STADARD_INDEXES_FOR_STR_MIDDLE_PART_WITH_BRACE = ",\r\n";
	internal const string CREATE_STADARD_INDEXES_FOR_STR_CLOSSING_PART = "\r\n)";
	// Followed by the view name and the closing call text IndexCommandBuilder appends.
	internal const string DROP_STADARD_INDEXES_FOR_STR = "db.getCollection(";
	internal const string GET_STADARD_INDEXES_FOR_STR = "db.getCollection(";
	internal const string INDEX_NAME_KEY = "create";
	internal const string INDEX_KEY_FIELD = "viewOn";
	internal const string INDEX_OPTIONS_FIELD = "pipeline";
	internal const string INDEX_PARTIAL_FILTER_EXPRESSION_KEY = "collation";
}
