/*
 * Passes the selected item to the injected import service and ignores the context. Because the
 * constructor rejects a null service, Handle always has one to call.
 */
using System;

internal class ImportSqlDatabaseCommand2 : IActionHandler
{
    private readonly IImportSqlService importSqlDatabaseAction;
    public ImportSqlDatabaseCommand2(IImportSqlService importSqlDatabaseAction)
    {
        if (importSqlDatabaseAction == null)
        {
            throw new ArgumentNullException("importSqlDatabaseAction");
        }
        this.importSqlDatabaseAction = importSqlDatabaseAction;
    }

    public void Handle(IItem item, ActionContext context)
    {
        this.importSqlDatabaseAction.Execute(item);
    }
}
