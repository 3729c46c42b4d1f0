/*
 * Turns ViewProperties either into shell script text or into the BsonDocument for the create-view
 * command. Both paths add a collation only when it has a locale.
 */
using MongoDB.Bson;

// Builds scripts and BsonDocument for views
internal class ViewScriptBuilder
{
    /// <summary>
    /// Drop and Find use the raw view name; any other kind throws ArgumentOutOfRangeException.
    /// </summary>
    internal string BuildScript(ViewProperties view, PipelineFormat scriptType)
    {
        switch (scriptType)
        {
            case PipelineFormat.Create:
                return BuildCreateScript(view);
            case PipelineFormat.Drop:
                return string.Format("db.{0}.drop()", view.GetName());
            case PipelineFormat.Find:
                return string.Format("db.{0}.find({{}})", view.GetName());
            default:
                throw new System.ArgumentOutOfRangeException("scriptType", scriptType, null);
        }
    }

    /// <summary>
    /// Keys are added in the order create, viewOn, pipeline, then collation. A view "active" on
    /// "orders" with no locale gives { create: "active", viewOn: "orders", pipeline: [...] }.
    /// </summary>
    internal BsonDocument BuildViewDocument(ViewProperties view)
    {
        var document = new BsonDocument();

        document.Add("create", view.GetName());
        document.Add("viewOn", view.GetSourceTable());
        document.Add("pipeline", view.GetPipeline());

        if (!view.GetCollation().HasNoLocale())
        {
            document.Add("collation", view.GetCollation().ToBsonDocument());
        }

        return document;
    }

    /// <summary>
    /// The name and source are passed through TextHelpers.IsExternalSymbol. Each argument starts on
    /// its own line after two spaces, the collation document is indented by 2 to match, and the
    /// closing parenthesis goes on a line of its own.
    /// </summary>
    private string BuildCreateScript(ViewProperties view)
    {
        var converter = new BsonConverter();
        converter.SetIndent(true);

        var commandDocument = string.Format("db.createView({0},\r\n  {1},\r\n  {2}",
                TextHelpers.IsExternalSymbol(view.GetName()), TextHelpers.IsExternalSymbol(view.GetSourceTable()), converter.FormatValue(view.GetPipeline()));

        if (!view.GetCollation().HasNoLocale())
        {
            var collationDocument = new BsonDocument("collation", view.GetCollation().ToBsonDocument());
            var text = TextUtil.Indent(converter.FormatValue(collationDocument), 2);
            commandDocument += string.Format(",\r\n{0}", text);
        }
        commandDocument += "\r\n)";
        return commandDocument;
    }
}
