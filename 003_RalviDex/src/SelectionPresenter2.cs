/// <summary>
/// Keeps a dispatch record model and three page regions in step. UpdateFields writes kind, source
/// and destination to the header, footer and body, and enables OK from IsValid. An edit to the
/// header is written into the model's Kind, and UpdateFields then runs, so every field and the OK
/// state reflect the model after the change.
/// </summary>
class SelectionPresenter2 : PresenterBase<IDispatchRecord, IPageRegions>, IProvider<IDispatchRecord, IPageRegions>, ISelectionPresenter2
{
    //Constructors

    public SelectionPresenter2(IDispatchRecord subject, IPageRegions provider)
        : base(subject, provider)
    {
        this.Provider().Header().AddValueChanged(new ValueChangedHandler2<string>(this.OnHeaderChanged));
    }

    //Protected methods

    protected override void UpdateView()
    {
        this.UpdateFields();
    }

    //Private Methods

    private void ApplyKind()
    {
        this.Subject().Kind(this.Provider().Header().Value);
        this.UpdateFields();
    }

    private void UpdateFields()
    {
        this.Provider().Header().SetValue(this.Subject().Kind());
        this.Provider().Footer().SetValue(this.Subject().Source());
        this.Provider().Body().SetValue(this.Subject().Destination());
        this.Provider().GetOkBinding().SetEnabled(this.Subject().IsValid());
    }

    private void OnHeaderChanged(IValueChangedArgs<string> args)
    {
        this.ApplyKind();
    }
}
