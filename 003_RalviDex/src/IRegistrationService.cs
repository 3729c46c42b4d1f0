/// <summary>
/// The registration reminder: its page model (IDisplayItem) and its dialog (IViewport).
/// </summary>
internal interface IRegistrationService : IProvider<IDisplayItem, IViewport>
{
}
