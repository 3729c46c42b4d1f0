/// <summary>
/// Base for option dialogs: four list and bool editors are bound once in the constructor, while the
/// two check values and the active selection are copied into the view on update and back when the
/// model signals a push. PushViewToModel and UpdateView are virtual, so a derived binder can extend
/// both directions by overriding them and calling the base first.
/// </summary>
internal abstract class ControlBinderBase<T, U> : PresenterBase<T, U>, IProvider<T, U>, IPagedBinder<T, U> where T : class, IExtendedPipeline where U : class, IOptionsDialogView
{
    protected ControlBinderBase(T subject, U provider) : base(subject, provider)
    {
        Subject().AddPushed(PushViewToModel);
        BindingExtensions2.BindListEditor(Subject().Items(), provider.LanguageEditor);
        BindingExtensions2.BindBoolEditor(Subject().Enabled(), provider.RememberLayoutEditor);
        BindingExtensions2.BindListEditor(Subject().Options(), Provider().EncodingEditor);
        BindingExtensions2.BindListEditor(Subject().Filters(), Provider().ThemeEditor);
    }

    protected override void UpdateView()
    {
        // The two check values and the selection are copied only here and in PushViewToModel, so edits
        // reach the model only when a push is requested.
        Provider().ConnectTimeoutEditor.Value = Subject().Record().GetConfirmExit();
        Provider().QueryTimeoutEditor.Value = Subject().Record().GetShowStartPage();
        Provider().Selection = Subject().IsActive();
    }

    protected override void OnReset()
    {
        base.OnReset();
        // Unregisters the push handler added in the constructor, so a reset binder no longer
        // writes view values into the model.
        Subject().RemovePushed(PushViewToModel);
    }

    protected virtual void PushViewToModel()
    {
        Subject().Record().SetConfirmExit(Provider().ConnectTimeoutEditor.Value);
        Subject().Record().SetShowStartPage(Provider().QueryTimeoutEditor.Value);
        Subject().SetIsActive(Provider().Selection);
    }
}
