/*
 * Resolves IAboutModel from the container on every Handle call and asks its Provider to show the
 * form, so each call uses whatever instance the container returns.
 */
using System;

/// <summary>
/// Shows the About dialog, whatever item is selected.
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
        IAboutModel presenter = this.diContainer.Resolve<IAboutModel>();
        presenter.Provider().ShowForm();
    }
}
