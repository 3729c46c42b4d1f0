/// <summary>
/// Each update passes only the model's ModeText to the view's ConfirmDrop call.
/// </summary>
internal class ValueCopyBinder(IConfigModeModel subject, IDropConfirmation provider) : PresenterBase<IConfigModeModel, IDropConfirmation>(subject, provider), IProvider<IConfigModeModel, IDropConfirmation>, IFunctionSet
{
    protected override void UpdateView()
    {
        Provider().ConfirmDrop(Subject().ModeText);
    }
}
