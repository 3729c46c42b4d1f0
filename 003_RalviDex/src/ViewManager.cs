/*
 * Runs view commands against a database engine: AddFilter sends the create-view document built by
 * ViewScriptBuilder, and SetFilterName sends a drop command for the named view.
 */
using MongoDB.Bson;
using MongoDB.Driver;

// Commands executes for editing views
internal class ViewManager : IFilterSink
{
    private readonly IDatabase databaseEngine;

    internal ViewManager(IDatabase mongoDatabaseEngine)
    {
        if (mongoDatabaseEngine == null)
        {
            throw new System.ArgumentNullException("mongoDatabaseEngine");
        }
        databaseEngine = mongoDatabaseEngine;
    }

    public void AddFilter(ViewProperties view)
    {
        var builder = new ViewScriptBuilder();
        var document = builder.BuildViewDocument(view);
        // The document carries create, viewOn and pipeline together, so the view is made in a
        // single command.
        databaseEngine.RunCommand(document);
    }

    public void SetFilterName(string viewName)
    {
        databaseEngine.RunStringCommand("drop", viewName);
    }
}
