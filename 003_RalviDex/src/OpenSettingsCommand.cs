using System;

/// <summary>
/// Opens the settings window when Dispose is called. Each call resolves the service anew.
/// </summary>
internal class OpenSettingsCommand : IDisposable2
{
    private readonly IDiContainer diContainer;
    public OpenSettingsCommand(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    public void Dispose()
    {
        ISettingsWindowService service = diContainer.Resolve<ISettingsWindowService>();
        service.Window().Show();
    }
}
