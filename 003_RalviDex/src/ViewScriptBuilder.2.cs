/*
 * Produces either shell scripts for a view or the create command document that ViewWriter sends.
 * Both include the collation only when its locale is set.
 */
using MongoDB.Bson;
using System;


class ViewScriptBuilder
{
    internal string CreateScript(ViewProperties view, ScriptFormat format)
    {
        switch (format)
        {
            default:
                // Any other format throws.
                throw new ArgumentOutOfRangeException("scriptType", format, null);
            case ScriptFormat.Create:
                return BuildCreateScript(view);
            case ScriptFormat.Drop:
                return string.Format("db.{0}.drop()", view.GetName());
            case ScriptFormat.Find:
                return string.Format("db.{0}.find({{}})", view.GetName());
        }
    }
    internal BsonDocument BuildCommand(ViewProperties view)
    {
        BsonDocument bsonDocument = new BsonDocument();
        // A create command with viewOn and pipeline makes the server create a view rather than a
        // collection.
        bsonDocument.Add("create", view.GetName());
        bsonDocument.Add("viewOn", view.ViewOn);
        bsonDocument.Add("pipeline", view.Pipeline);
        if (!view.Collation.IsEmptyLocale())
        {
            bsonDocument.Add("collation", view.Collation.ToBsonDocument());
        }
        return bsonDocument;
    }
    private string BuildCreateScript(ViewProperties view)
    {
        BsonConverter converter = new BsonConverter();
        converter.SetIndent(true);
        BsonConverter jsonConverter = converter;
        // The name, the source and the pipeline each go on their own indented line after
        // db.createView(.
        string text = string.Format("db.createView({0},\r\n  {1},\r\n  {2}", new object[]
        {
            TextHelpers.IsExternalSymbol(view.GetName()),
            TextHelpers.IsExternalSymbol(view.ViewOn),
            jsonConverter.FormatValue(view.Pipeline)
        });
        if (!view.Collation.IsEmptyLocale())
        {
            BsonDocument bson = new BsonDocument("collation", view.Collation.ToBsonDocument());
            // The collation document is indented by 2 to line up with the other arguments.
            string str = StringHelper.Indent(jsonConverter.FormatValue(bson), 2);
            text += string.Format(",\r\n{0}", str);
        }
        // The closing parenthesis goes on its own line.
        return text + "\r\n)";
    }
}
