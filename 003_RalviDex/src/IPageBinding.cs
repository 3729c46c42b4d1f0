/// <summary>
/// The presenter PageBinding: its model (IInitializableCommand) and its view (IPageView).
/// </summary>
internal interface IPageBinding : IProvider<IInitializableCommand, IPageView>
{
}
