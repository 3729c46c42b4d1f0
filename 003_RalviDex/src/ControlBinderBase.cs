/// <summary>
/// Base class for settings binders. The model asks for view values through PushRequested instead of
/// having each editor write back live.
/// </summary>
internal abstract class ControlBinderBase<T, U> : PresenterBase<T, U>, IProvider<T, U>, IPagedBinder<T, U> where T : class, IExtendedPipeline where U : class, IOptionsDialogView
{
    protected ControlBinderBase(T subject, U provider) : base(subject, provider)
    {
        // This subscription is removed in OnReset; a subclass that overrides OnReset has to call
        // the base method or the handler stays attached.
        Subject().AddPushRequested(PushViewToModel);
        BindingExtensions2.BindListEditor(Subject().Languages, provider.LanguageEditor);
        BindingExtensions2.BindBoolEditor(Subject().RememberLayout, provider.RememberLayoutEditor);
        BindingExtensions2.BindListEditor(Subject().Encodings, Provider().EncodingEditor);
        BindingExtensions2.BindListEditor(Subject().Themes, Provider().ThemeEditor);
    }

    protected override void UpdateView()
    {
        // The timeouts and the selection are copied only here and in PushViewToModel, so edits
        // reach the model only when a push is requested.
        Provider().ConnectTimeoutEditor.Value = Subject().Options().ConnectTimeout;
        Provider().QueryTimeoutEditor.Value = Subject().Options().QueryTimeout;
        Provider().Selection = Subject().Selection;
    }

    protected override void OnReset()
    {
        base.OnReset();
        Subject().RemovePushRequested(PushViewToModel);
    }

    /// <summary>
    /// Subclasses extend this method and must call the base method to keep the timeout and
    /// selection writes.
    /// </summary>
    protected virtual void PushViewToModel()
    {
        Subject().Options().ConnectTimeout = Provider().ConnectTimeoutEditor.Value;
        Subject().Options().QueryTimeout = Provider().QueryTimeoutEditor.Value;
        Subject().Selection = Provider().Selection;
    }
}
