/*
 * Implements ILogger2 by resolving INotFreewarePresenter on every Write and passing the text
 * unchanged to Describe on its Subject.
 */
using System;

internal class SetNameCommand : ILogger2
{
    private readonly IDiContainer diContainer;
    public SetNameCommand(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    public void Write(string text)
    {
        INotFreewarePresenter service = diContainer.Resolve<INotFreewarePresenter>();
        service.Subject().Describe(text);
    }
}
