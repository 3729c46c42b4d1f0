using System;

/// <summary>
/// Refreshes the whole explorer, whatever item is selected.
/// </summary>
internal class RefreshCommand2 : IActionHandler
{
    private readonly IDiContainer diContainer;
    public RefreshCommand2(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    public void Handle(IItem item, ActionContext context)
    {
        IExplorerHost host = this.diContainer.Resolve<IExplorerHost>();
        host.Explorer().Refresh();
    }
}
