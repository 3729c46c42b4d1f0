/// <summary>
/// The presenter SimpleBinding: its model (IWidget2) and its view (IRecentDocument).
/// </summary>
internal interface ISimpleBinding : IProvider<IWidget2, IRecentDocument>
{
}
