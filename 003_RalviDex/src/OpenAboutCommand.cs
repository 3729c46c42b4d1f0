/*
 * Resolves an IProgressTracker from the container each time Handle runs and calls Resume on it;
 * the item and context arguments are not used.
 */
using System;

internal class OpenAboutCommand : IActionHandler
{
    private readonly IDiContainer diContainer;
    public OpenAboutCommand(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    public void Handle(IItem item, ActionContext context)
    {
        IProgressTracker tracker = this.diContainer.Resolve<IProgressTracker>();
        tracker.Resume();
    }
}
