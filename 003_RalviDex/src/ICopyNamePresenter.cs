/// <summary>
/// The presenter ComputedBinding: its model (IAuditLog) and its view (ISettingsHost).
/// </summary>
internal interface ICopyNamePresenter : IProvider<IAuditLog, ISettingsHost>
{
}
