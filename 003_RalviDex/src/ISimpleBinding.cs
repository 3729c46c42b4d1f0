/// <summary>
/// The presenter SimpleBinding: its model (ISimpleModel) and its view (ISimpleView).
/// </summary>
internal interface ISimpleBinding : IProvider<ISimpleModel, ISimpleView>
{
}
