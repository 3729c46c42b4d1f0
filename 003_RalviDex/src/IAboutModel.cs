/// <summary>
/// The presenter ProfilePresenter: its model (ILabelledControl) and its view (ISectionedView).
/// </summary>
internal interface IAboutModel : IProvider<ILabelledControl, ISectionedView>
{
}
