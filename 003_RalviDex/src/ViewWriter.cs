/*
 * Creates a view by sending ViewScriptBuilder's create command through the engine, and drops one
 * with a plain drop command.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;


class ViewWriter : IKeyedLinker
{
    private readonly IDatabaseEngine databaseEngine;
    internal ViewWriter(IDatabaseEngine engine)
    {
        if (engine == null)
        {
            throw new ArgumentNullException("mongoDatabaseEngine");
        }
        databaseEngine = engine;
    }
    public void Create(ViewProperties view)
    {
        ViewScriptBuilder builder = new ViewScriptBuilder();
        BsonDocument bsonDocument = builder.BuildCommand(view);
        databaseEngine.RunDocumentCommand(bsonDocument);
    }
    public void Drop(string viewName)
    {
        // Unlike DropCollection, this does not catch the error for a view that is missing.
        databaseEngine.RunStringCommand("drop", viewName);
    }
}
