/// <summary>
/// Drives a view by resetting it, undoing changes, and showing, hiding or toggling parts by name.
/// It selects or deselects all items or named ones, searches text, and sets visibility, mode and
/// sort order. It exposes four column-view panels, many taggable ranges and check-binding panels,
/// and a source and a target. Selection, sorting and searching events go through paired handler
/// methods.
/// </summary>
internal interface IViewController {
    void Reset();
    void Undo();
    void SetVisible(bool visible);
    void SetMode(ExportState mode);
    void Show(string name);
    void Toggle(string name, bool state);
    void Hide(string name);
    void Select();
    void Deselect();
    void SelectItems(System.Collections.Generic.IEnumerable<string> items);
    void DeselectItems(System.Collections.Generic.IEnumerable<string> items);
    void Search(string text);
    /// <summary>
    /// Sort order is typed as ExportFormat, and SetSort takes that same type back.
    /// </summary>
    ExportFormat Sort();
    void SetSort(ExportFormat order);
    IColumnView PrimaryPanel();
    IColumnView SecondaryPanel();
    IColumnView TertiaryPanel();
    IColumnView QuaternaryPanel();
    /// <summary>
    /// Summary is the only member here that returns ICommittable, which has the same bases as
    /// ITaggable and adds commit notifications on top.
    /// </summary>
    ICommittable Summary();
    ICheckBinding Detail();
    ICheckBinding Extra();
    ITaggable TopRange();
    ITaggable MiddleRange();
    ITaggable BottomRange();
    ICheckBinding LeftPanel();
    ITaggable CenterRange();
    ITaggable InnerRange();
    ITaggable OuterRange();
    ICheckBinding NorthPanel();
    ICheckBinding SouthPanel();
    ITaggable EastRange();
    ITaggable WestRange();
    ITaggable CornerRange();
    ICheckBinding HeaderPanel();
    ITaggable FooterRange();
    ITaggable BannerRange();
    ICheckBinding CaptionPanel();
    ICheckBinding SubtitlePanel();
    ICheckBinding LabelPanel();
    ICheckBinding BadgePanel();
    ITaggable Tooltip();
    ITaggable Hint();
    ITextBinding Source();
    IColumnView Target();
    void AddSelectionHandler(SelectionHandler2 handler);
    void RemoveSelectionHandler(SelectionHandler2 handler);
    void AddSortingHandler(SortingHandler handler);
    void RemoveSortingHandler(SortingHandler handler);
    void AddSearchingHandler(SearchingHandler handler);
    void RemoveSearchingHandler(SearchingHandler handler);
}
