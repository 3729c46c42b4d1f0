/// <summary>
/// The presenter ResultBinding: its model (IViewModelHost) and its view (IPanelLayout).
/// </summary>
internal interface ISequenceDropPresenter : IProvider<IViewModelHost, IPanelLayout>
{
}
