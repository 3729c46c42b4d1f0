/// <summary>
/// Query editor contract; properties for the actions, views and splitter.
/// </summary>
internal interface IQueryEditor3 : IWidget
{
    void StartLoading();
    void ShowPage(string title, string text, bool activate);
    void SetEditorFont(string fontName, int fontSize);
    void SelectEditorTab();
    void SetStatusText(string text);
    void SetHelpLink(string link);
    IColumnView RefreshAction { get; }
    IColumnView StopAction { get; }
    IColumnView RunAction { get; }
    TextBinding ResultsView { get; }
    TextBinding EditorView { get; }
    int SplitterPosition { get; set; }
    IDocumentWriter Viewer { get; }
}
