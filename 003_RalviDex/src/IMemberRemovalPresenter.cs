/// <summary>
/// The presenter LabelBinder: its model (IPrimerCoat) and its view (IChromeRegions).
/// </summary>
internal interface IMemberRemovalPresenter : IProvider<IPrimerCoat, IChromeRegions>
{
}
