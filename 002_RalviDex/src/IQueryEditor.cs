/// <summary>
/// Query editor contract; get_ and set_ methods take the place of properties for the actions, views
/// and splitter.
/// </summary>
internal interface IQueryEditor3 : ISettingsView2
{
    void StartLoading();
    void ShowPage(string title, string text, bool activate);
    void SetEditorFont(string fontName, int fontSize);
    void SelectEditorTab();
    void SetStatusText(string text);
    IColumnView get_RefreshAction();
    IColumnView get_StopAction();
    IColumnView get_RunAction();
    TextBinding get_ResultsView();
    TextBinding get_EditorView();
    int get_SplitterPosition();
    void set_SplitterPosition(int position);
    IDocumentEditor4 get_Viewer();
}
