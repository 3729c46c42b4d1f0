namespace RalviDex;

/// <summary>
/// 類別：工作階段指令
/// </summary>
internal sealed class SessionCommand : BindingBase<IEditorView2, IErrorReporter>, ICommandMarker, IHandlePair<IEditorView2, IErrorReporter>
{
    /// <summary>
    /// 建構方法
    /// </summary>
    public SessionCommand(IEditorView2 view, IErrorReporter reporter)
        : base(view, reporter)
    {
    }

    /// <summary>
    /// [覆寫] 將編輯器標題顯示為訊息
    /// </summary>
    protected override void PushToView()
    {
        // Shows the editor title through the reporter.
        GetSecond().ShowMessage(GetFirst().GetTitle());
    }
}
