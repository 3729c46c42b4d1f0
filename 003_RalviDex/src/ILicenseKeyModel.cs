/// <summary>
/// The presenter StatusPresenter: its model (ILayoutItem) and its view (IFilterable).
/// </summary>
internal interface ILicenseKeyModel : IProvider<ILayoutItem, IFilterable>
{
}
