using System;

/// <summary>
/// Opens the licence key dialog when Dispose is called. Each call resolves the presenter anew.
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
        ILicenseKeyModel presenter = diContainer.Resolve<ILicenseKeyModel>();
        presenter.Provider().ShowForm();
    }
}
