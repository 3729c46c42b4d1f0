/// <summary>
/// Connects an editor view to page statistics once, at construction. The view's item source, item
/// target, columns and headers are bound in turn to the statistics' first count, second count,
/// total and summary. The initialize and detach overrides do nothing.
/// </summary>
internal sealed class BindingRegistration : ViewPresenterBase<IEditorView, IPageStatistics>, IBindable5, IPresenterBinding<IEditorView, IPageStatistics>, IBindingSource<IEditorView, IPageStatistics> {
    public BindingRegistration(IEditorView view, IPageStatistics statistics, ViewContext context) : base(view, statistics, context) {
        BindingExtensions22.BindOptions(GetFirst().GetItemSource(), GetSecond().GetFirstCount());
        BindingExtensions22.BindOptions(GetFirst().GetItemTarget(), GetSecond().GetSecondCount());
        BindingExtensions3.BindEditor(GetFirst().GetColumns(), GetSecond().GetTotal());
        BindingExtensions3.BindEditor(GetFirst().GetHeaders(), GetSecond().GetSummary());
    }

    protected override void OnInitialize() {
    }

    protected override void DetachHandlers() {
    }
}
