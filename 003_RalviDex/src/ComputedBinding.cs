/// <summary>
/// Binds an audit log model's two text values, its export command and its results panel to the
/// settings host once, in the constructor. It binds the selected item to the source collection
/// binding again each time UpdateView runs.
/// </summary>
class ComputedBinding : PresenterBase<IAuditLog, ISettingsHost>, IProvider<IAuditLog, ISettingsHost>, ICopyNamePresenter
{
    //Constructors

    public ComputedBinding(IAuditLog subject, ISettingsHost provider)
        : base(subject, provider)
    {
        BindingExtensions2.BindTextEditor(this.Subject().CollectionText(), this.Provider().GetViewNameBinding());
        BindingExtensions2.BindTextEditor(this.Subject().PipelineText(), this.Provider().GetPipelineBinding());
        BindingExtensions.BindTo(this.Subject().ExportCommand(), this.Provider().GetCommandBinding());
        ModelViewBinder.CopyValues(this.Subject().ResultsPanel(), this.Provider().GetCollationEditor());
    }

    //Protected methods

    protected override void UpdateView()
    {
        BindingExtensions2.BindListEditor(this.Subject().SelectedItem(), this.Provider().GetSourceCollectionBinding());
    }
}
