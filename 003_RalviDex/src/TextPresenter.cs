/// <summary>
/// Keeps a target name in step between the model and the view's database field. A view edit stores
/// the value in the model, then reloads the field and the OK button state from the model; a model
/// change does the same reload.
/// </summary>
class TextPresenter : BasePresenter<IPropertyMetadata, ILinkedNode>, IHostPresenter
{
    public TextPresenter(IPropertyMetadata model, ILinkedNode view) :
        base(model, view)
    {
        this.Second.GetDatabase().ValueChanged += this.OnDatabaseChanged;
    }

    protected override void OnModelChanged()
    {
        this.UpdateView();
    }

    private void ApplyViewChange()
    {
        this.First.SetTargetName(this.Second.GetDatabase().Value);

        this.UpdateView();
    }

    private void UpdateView()
    {
        this.Second.GetOkButtonBinding().Enabled = this.First.IsTargetSet();

        this.Second.GetDatabase().Value = this.First.GetTargetName();
    }

    private void OnDatabaseChanged(IValueHolder<string> holder)
    {
        this.ApplyViewChange();
    }
}
