using System.Collections.Generic;
using SolbeDex.MongoDB.Common;

/// <summary>
/// Editor contract extending IDataNode. Open takes an IUserEditor and a page number and returns
/// bool. Commands come as IEditorState objects, and editable values as TextObservable, IntegerValue
/// and ObservableValues holders. Notifications use add and remove method pairs, each pair taking
/// one delegate type. Paging, the selected index and the active page are read and written through
/// separate methods.
/// </summary>
internal interface IColumnEditor : IDataNode
{
    bool Open(IUserEditor editor, int page);
    IEditorState GoToCommand();
    IEditorState RenameCommand();
    IEditorState ValidateCommand();
    void ApplyRecentQuery(int index);
    bool CanLeaveValidation();
    bool CanEditIndexes();
    bool CanDropIndex();
    bool CanShowStats();
    IEditorState OpenCommandState();
    IEditorState EditIndexCommand();
    IEditorState RefreshIndexCommand();
    IntegerValue SortLimit();
    IEditorState SaveCommand();
    IEditorState DiscardCommand();
    IEditorState ExportCommand();
    IEditorState ImportCommand();
    IEditorState ClearCommand();
    IEditorState AddIndexCommand();
    IEditorState DeleteIndexCommand();
    TextObservable TitleText();
    IEditorState RefreshCommand();
    IEditorState ApplyCommand();
    TextObservable ValidatorText();
    ObservableValues ValidationLevelOptions();
    ObservableValues ValidationActionOptions();
    TextObservable GeoSouthWestText();
    TextObservable GeoNorthEastText();
    ObservableValues CollationOptions();
    IntegerValue TtlSeconds();
    IColumnInfo StatsOptions();
    string ErrorMessage();
    IIndexView EditSession();
    TextObservable KeysText();
    TextObservable SortText();
    TextObservable ProjectionText();
    IEditorState CreateCommand();
    IEditorState DeleteCommand();
    TextObservable PageTitle();
    IntegerValue PageLimit();
    IntegerValue PageSkip();
    bool UsePaging();
    void SetUsePaging(bool usePaging);
    /// <summary>
    /// RecentQueryLines, Indexes and ColumnNames return IEnumerable, which may be lazy; materialize
    /// with ToList before enumerating twice or while the editor may change.
    /// </summary>
    IEnumerable<string> RecentQueryLines();
    /// <summary>
    /// Typed as IReadOnlyList, so callers get indexing and Count but no mutators through this type.
    /// </summary>
    IReadOnlyList<string> LoadErrors();
    IEnumerable<TableEditorIndex> Indexes();
    TableEditorActivePage ActivePage();
    /// <summary>
    /// ActivePage is overloaded: the call with no argument reads the page, and this one, taking a
    /// TableEditorActivePage, writes it; C# picks between them by argument count.
    /// </summary>
    void ActivePage(TableEditorActivePage page);
    TableEditorIndex SelectedIndex();
    void SetSelectedIndex(TableEditorIndex index);
    IPageDocumentStore Session();
    IDocumentBatch2 Workspace();
    string CollectionName();
    IEnumerable<string> ColumnNames();
    void AddPageChanged(ItemHandler2 handler);
    void RemovePageChanged(ItemHandler2 handler);
    void AddIndexListChanged(StopHandler handler);
    void RemoveIndexListChanged(StopHandler handler);
    void AddIndexFailed(StatusChangedHandler handler);
    void RemoveIndexFailed(StatusChangedHandler handler);
    void AddIndexProgress(ProgressHandler4 handler);
    void RemoveIndexProgress(ProgressHandler4 handler);
    void AddIndexPropertyChanged(ExtendedLogHandler handler);
    void RemoveIndexPropertyChanged(ExtendedLogHandler handler);
    void AddStatusChanged(PageLogHandler handler);
    void RemoveStatusChanged(PageLogHandler handler);
    void AddLoadCompleted(VoidAction handler);
    void RemoveLoadCompleted(VoidAction handler);
    void AddMessageRaised(StringHandler4 handler);
    void RemoveMessageRaised(StringHandler4 handler);
}
