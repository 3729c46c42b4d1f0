/*
 * Presents a script form with six script texts, collection and output settings, and a results
 * viewer. The constructor links the model's results to the data viewer through a separate
 * ModelViewBinder2, binds each value to its editor, and sets each script editor's enabled state
 * from IsEditable once. After that, result events from the model send data or log text to the view
 * or refresh the collection editor. The save and load bindings call Save and Load on the model.
 * OnApplying sets the collection and output editors' enabled state, and OnReverting does nothing.
 */
using System;

class FormPresenter : WindowPresenterBase<ITableView, IFolderNode>, ICloseablePresenter<ITableView, IFolderNode>, IPairedSource<ITableView, IFolderNode>, IFormPresenter
{
    //Constructors

    public FormPresenter(ITableView subject, IFolderNode provider, IBinder2 binder)
        : base(subject, provider, binder)
    {
        // No field keeps this binder. It is used only to link the results model to the data
        // viewer.
        ModelViewBinder2 documentBinder = new ModelViewBinder2();
        documentBinder.Bind(subject.Results(), provider.GetDataViewer());
        this.Subject().AddStateChanged(new ScriptResultHandler(this.OnStateChanged));
        this.Provider().GetSaveBinding().AddChangeHandler(new ValueChangedCallback(this.OnSave));
        this.Provider().GetLoadBinding().AddChangeHandler(new ValueChangedCallback(this.OnLoad));
        BindingExtensions.BindTo(this.Subject().ExecuteCommand(), this.Provider().GetExecuteBinding());
        BindingExtensions2.BindTextEditor(this.Subject().CollectionName(), this.Provider().GetCollectionBinding());
        BindingExtensions2.BindBoolEditor(this.Subject().UseLimit(), this.Provider().GetUseLimitBinding());
        BindingExtensions2.BindIntegerEditor(this.Subject().Limit(), this.Provider().GetLimitBinding());
        BindingExtensions2.BindTextEditor(this.Subject().Output(), this.Provider().GetOutputBinding());
        BindingExtensions2.BindTextEditor(this.Subject().OutputCollectionName(), this.Provider().GetCollectionNameBinding());
        BindingExtensions2.BindTextEditor(this.Subject().DatabaseName(), this.Provider().GetDatabaseNameBinding());
        BindingExtensions2.BindTextEditor(this.Subject().QueryScript(), this.Provider().GetQueryScriptBinding());
        // The enabled state of the six script editors is read from IsEditable only here and is not
        // re-read by this presenter. The collection editor, by contrast, is updated in OnApplying
        // and on Collection results.
        this.Provider().GetQueryScriptBinding().SetEnabled(this.Subject().IsEditable());
        BindingExtensions2.BindTextEditor(this.Subject().ScopeScript(), this.Provider().GetScopeScriptBinding());
        this.Provider().GetScopeScriptBinding().SetEnabled(this.Subject().IsEditable());
        BindingExtensions2.BindTextEditor(this.Subject().SortScript(), this.Provider().GetSortScriptBinding());
        this.Provider().GetSortScriptBinding().SetEnabled(this.Subject().IsEditable());
        BindingExtensions2.BindTextEditor(this.Subject().MapScript(), this.Provider().GetMapScriptBinding());
        this.Provider().GetMapScriptBinding().SetEnabled(this.Subject().IsEditable());
        BindingExtensions2.BindTextEditor(this.Subject().ReduceScript(), this.Provider().GetReduceScriptBinding());
        this.Provider().GetReduceScriptBinding().SetEnabled(this.Subject().IsEditable());
        BindingExtensions2.BindTextEditor(this.Subject().FinalizationScript(), this.Provider().GetFinalizationScriptBinding());
        this.Provider().GetFinalizationScriptBinding().SetEnabled(this.Subject().IsEditable());
    }

    //Private methods

    private void OnStateChanged(ResultEventArgs args)
    {
        // Data and Log show the model's ResultText through different view methods. Collection
        // refreshes the collection editor's enabled state and writes CollectionName's current
        // value into it directly. Any other kind throws.
        ScriptResultKind kind = args.Kind();
        switch (kind)
        {
            case ScriptResultKind.Data:
                this.Provider().ShowDataResult(this.Subject().ResultText());
                return;
            case ScriptResultKind.Log:
                this.Provider().ShowLogResult(this.Subject().ResultText());
                return;
            case ScriptResultKind.Collection:
                this.Provider().GetCollectionBinding().SetEnabled(this.Subject().IsEditable());
                this.Provider().GetCollectionBinding().SetValue(this.Subject().CollectionName().Current());
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    //Protected methods

    protected override void OnApplying()
    {
        this.Provider().GetCollectionBinding().SetEnabled(this.Subject().IsEditable());
        // Output is enabled from CanSetOutput, while the other editors this presenter enables
        // depend on IsEditable.
        this.Provider().GetOutputBinding().SetEnabled(this.Subject().CanSetOutput());
    }

    protected override void OnReverting()
    {
    }

    private void OnSave(IColumnView command)
    {
        // The command argument is ignored: any change on the save binding runs Save, and the same
        // holds for load below.
        this.Subject().Save();
    }

    private void OnLoad(IColumnView command)
    {
        this.Subject().Load();
    }
}
