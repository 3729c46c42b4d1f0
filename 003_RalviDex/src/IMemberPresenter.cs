/// <summary>
/// The presenter OptionBinder: its model (IMessageRoute) and its view (IPipelineStages).
/// </summary>
internal interface IMemberPresenter : IProvider<IMessageRoute, IPipelineStages>
{
}
