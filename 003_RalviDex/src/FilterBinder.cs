/// <summary>
/// Edits a dialog from a render context. Seven fields are bound once, while Layers and Effects are
/// copied by hand in both directions: view changes go straight into the model, and RefreshView
/// pulls the model's values back. A model failure and each apply both rerun RefreshView, which also
/// reloads paths, patterns and theme. Two lookup callbacks answer the view's name queries from the
/// model through out parameters.
/// </summary>
internal class FilterBinder : WindowPresenterBase<IRenderContext, IDialogForm>, ICloseablePresenter<IRenderContext, IDialogForm>, IPairedSource<IRenderContext, IDialogForm>, ITableEditorPresenter
{
    public FilterBinder(IRenderContext subject, IDialogForm provider, IBinder2 binder) : base(subject, provider, binder)
    {
        Subject().Failed(OnFailed);
        BindingExtensions.BindTo(Subject().Scale2(), Provider().ApplyButton);
        BindingExtensions.BindTo(Subject().Offset2(), Provider().CancelButton);
        BindingExtensions.BindTo(Subject().Rotation(), Provider().HelpButton);
        BindingExtensions2.BindTextEditor(Subject().Tint2(), Provider().NameEditor);
        BindingExtensions2.BindTextEditor(Subject().Glare(), Provider().DescriptionEditor);
        BindingExtensions2.BindBoolEditor(Subject().Ratio(), Provider().EnabledEditor);
        BindingExtensions2.BindIntegerEditor(Subject().Mask(), Provider().LimitEditor);
        Provider().AddLayersChanged(OnLayersChanged);
        Provider().AddEffectsChanged(OnEffectsChanged);
        Provider().AddRoleLookup(OnRoleLookup);
        Provider().AddCollectionsLookup(OnCollectionsLookup);
    }

    /// <summary>
    /// The view passes a name and receives the model's Lookup result as an array; the role callback
    /// below does the same with Resolve.
    /// </summary>
    private void OnCollectionsLookup(string name, out string[] result)
    {
        result = Subject().Lookup(name);
    }

    private void OnRoleLookup(string name, out string[] result)
    {
        result = Subject().Resolve(name);
    }

    private void OnFailed()
    {
        RefreshView();
    }

    private void OnEffectsChanged()
    {
        Subject().Effects(Provider().Effects);
    }

    private void OnLayersChanged()
    {
        Subject().Layers(Provider().Layers);
    }

    protected override void OnApplying()
    {
        RefreshView();
    }

    protected override void OnReverting()
    {
        // Removes the failure handler and all four view callbacks added in the constructor.
        Subject().Failed2(OnFailed);
        Provider().RemoveLayersChanged(OnLayersChanged);
        Provider().RemoveEffectsChanged(OnEffectsChanged);
        Provider().RemoveRoleLookup(OnRoleLookup);
        Provider().RemoveCollectionsLookup(OnCollectionsLookup);
    }

    private void RefreshView()
    {
        Provider().Layers = Subject().Layers();
        Provider().Effects = Subject().Effects();
        Provider().SetPaths(Subject().Paths());
        Provider().SetPatterns(Subject().Patterns());
        Provider().SetTheme(Subject().Theme());
    }
}
