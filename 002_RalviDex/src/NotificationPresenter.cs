/// <summary>
/// Binds three actions and two editors of the first object to the second, and relays four events
/// from the first as calls on the second. OnInitialize copies font, splitter position and key
/// across once. DetachHandlers writes the splitter position back to the first object, then removes
/// the four handlers.
/// </summary>
internal sealed class NotificationPresenter :
    ViewPresenterBase<IIndexNode, IQueryEditor3>,
    INotificationView,
    IPresenterBinding<IIndexNode, IQueryEditor3>,
    IBindingSource<IIndexNode, IQueryEditor3>
{
    public NotificationPresenter(IIndexNode control, IQueryEditor3 model, ViewContext layout) :
        base(control, model, layout)
    {
        BindingExtensions22.BindOptions(GetFirst().GetIndexAction(), GetSecond().RefreshAction);
        BindingExtensions22.BindOptions(GetFirst().GetIndexBlock(), GetSecond().CancelAction);
        BindingExtensions22.BindOptions(GetFirst().GetIndexState(), GetSecond().RunAction);
        BindingExtensions3.BindEditor(GetFirst().GetIndexLeft(), GetSecond().EditorView);
        BindingExtensions3.BindEditor(GetFirst().GetIndexRight(), GetSecond().ResultsView);
        GetFirst().AddIndexSource(new StartHandler3(___onStarted));
        GetFirst().AddIndexSink(new TextPairFlagHandler(___onShowPage));
        GetFirst().AddOpenCallback(new OpenCallback(___onOpened));
        GetFirst().AddEventHandler(new ActionHandler5(___onSelectTab));
    }


    private void ___onSelectTab()
    {
        GetSecond().SelectEditorTab();
    }


    /// <summary>
    /// Reapplies the font from the first object's name and count, the same call OnInitialize makes,
    /// so later opens pick up changes.
    /// </summary>
    private void ___onOpened()
    {
        GetSecond().SetEditorFont(GetFirst().GetIndexName(), GetFirst().GetIndexCount());
    }


    private void ___onShowPage(string title, string content, bool activate)
    {
        GetSecond().ShowPage(title, content, activate);
    }


    private void ___onStarted()
    {
        GetSecond().StartLoading();
    }


    protected override void OnInitialize()
    {
        GetSecond().SetEditorFont(GetFirst().GetIndexName(), GetFirst().GetIndexCount());
        GetSecond().SplitterPosition = GetFirst().GetIndexTotal();
        GetSecond().SetKey(GetFirst().GetIndexKey());
    }


    protected override void DetachHandlers()
    {
        // The splitter position is saved back first, so the value the user left in the second
        // object persists in the first.
        GetFirst().SetIndexTotal(GetSecond().SplitterPosition);
        GetFirst().RemoveIndexSource(new StartHandler3(___onStarted));
        GetFirst().RemoveIndexSink(new TextPairFlagHandler(___onShowPage));
        GetFirst().RemoveOpenCallback(new OpenCallback(___onOpened));
        GetFirst().RemoveEventHandler(new ActionHandler5(___onSelectTab));
    }
}
