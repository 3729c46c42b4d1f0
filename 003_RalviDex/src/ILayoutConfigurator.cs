/// <summary>
/// Configures an ICollectionValidationView against an IChangeSource in a single call.
/// </summary>
internal interface ILayoutConfigurator
{
    void Configure(IChangeSource source, ICollectionValidationView view);
}
