using System;

/// <summary>
/// Runs a manual update check, ignoring the item and context.
/// </summary>
internal class RunReportCommand : IActionHandler
{
    private readonly IDiContainer diContainer;
    public RunReportCommand(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    public void Handle(IItem item, ActionContext context)
    {
        IMainWindowService mainWindowService = this.diContainer.Resolve<IMainWindowService>();
        mainWindowService.Subject().Reset();
    }
}
