/*
 * Keeps a small settings form and its model in step. UpdateView pushes the model's name,
 * description, name list, path and enabled flag into the view. Each of the three view change
 * handlers writes one value back to the model and rechecks whether OK may be enabled.
 */
using System.IO;

internal class SelectionPresenter : PresenterBase<IConfigurable, IContentNode>, IProvider<IConfigurable, IContentNode>, ISelectionPresenterBase
{
    public SelectionPresenter(IConfigurable model, IContentNode view) : base(model, view)
    {
        Provider().Content().AddValueChanged(this.OnContentChanged);
        Provider().Container().AddValueChanged(this.OnContainerChanged);
        // Header uses a plain ValueChanged event whose handler takes the sender, unlike the two
        // args-based subscriptions above.
        Provider().Header().ValueChanged += this.OnHeaderChanged;
    }
    protected override void UpdateView()
    {
        ShowValues();
        // The OK state is refreshed after every full redisplay, not only after edits.
        UpdateButtonState();
    }
    private void UpdateButtonState()
    {
        // OK is enabled exactly when the model's Verify returns true.
        Provider().GetOkBinding().SetEnabled(Subject().Verify());
    }
    private void ShowValues()
    {
        Provider().Rename(Subject().Name());
        Provider().Content().SetValue(Subject().Description());
        Provider().Content().SetItems(Subject().Names());
        Provider().Container().SetValue(Subject().Path());
        Provider().Header().Value = Subject().Enabled();
    }
    private void OnContentChanged(IValueChangedArgs<string> args)
    {
        Subject().SetDescription(Provider().Content().Value);
        UpdateButtonState();
    }
    private void OnContainerChanged(IValueChangedArgs<string> args)
    {
        Subject().SetPath(Provider().Container().Value);
        UpdateButtonState();
    }

    private void OnHeaderChanged(IValueHolder<bool> sender)
    {
        Subject().SetEnabled(Provider().Header().Value);
        UpdateButtonState();
    }
}
