/*
 * Resolves an IDisposable2 from the container on each Handle call and calls its Dispose at once.
 * The resolved object is not kept, and the item and context are unused.
 */
using System;

internal class RefreshDataCommand : IActionHandler
{
    private readonly IDiContainer diContainer;
    public RefreshDataCommand(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    public void Handle(IItem item, ActionContext context)
    {
        IDisposable2 disposable = this.diContainer.Resolve<IDisposable2>();
        disposable.Dispose();
    }
}
