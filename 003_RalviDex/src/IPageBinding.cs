/// <summary>
/// The presenter PageBinding: its model (IInitializableCommand) and its view (IEntryView).
/// </summary>
internal interface IPageBinding : IProvider<IInitializableCommand, IEntryView>
{
}
