/*
 * Resolves ISettingsSectionPresenter on every Show call and passes the text to Rebuild on its
 * Subject; nothing is kept between calls.
 */
using System;

internal class SetTitleCommand : IShowCommandAction
{
    private readonly IDiContainer diContainer;

    public SetTitleCommand(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    public void Show(string text)
    {
        ISettingsSectionPresenter presenter = diContainer.Resolve<ISettingsSectionPresenter>();
        presenter.Subject().Rebuild(text);
    }
}
