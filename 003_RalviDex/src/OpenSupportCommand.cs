/*
 * Looks up IAppConsts on each Handle call and starts a process for its SupportUrl, which lets the
 * system open the address; the item and context are ignored.
 */
using System;

internal class OpenSupportCommand : IActionHandler
{
    private readonly IDiContainer diContainer;
    public OpenSupportCommand(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    public void Handle(IItem item, ActionContext context)
    {
        IAppConsts appConsts = this.diContainer.Resolve<IAppConsts>();
        System.Diagnostics.Process.Start(appConsts.SupportUrl());
    }
}
