using System;

/// <summary>
/// Opens the SQL database import window for the database of the selected tree item; items outside
/// a database open nothing.
/// </summary>
internal class ServerWindowOpener : IImportSqlService
{
    private readonly IDiContainer diContainer;

    private readonly IHierarchyNode windowManager;

    public ServerWindowOpener(IDiContainer diContainer, IHierarchyNode windowManager)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        if (windowManager == null)
        {
            throw new ArgumentNullException("windowManager");
        }
        this.diContainer = diContainer;
        this.windowManager = windowManager;
    }

    public void Execute(IItem item)
    {
        IMongoRepository database = NodeExtensions.GetDatabase(item);
        if (database == null)
        {
            return;
        }
        IImportSqlModel presenter = this.diContainer.Get<IImportSqlModel>();
        presenter.Subject().SetOwner(database);
        this.windowManager.SetParent(presenter.Subject());
    }
}
