using System.Collections.Generic;

/// <summary>
/// View contract joining IFormView and IWidget. Its setters push a count, detail visibility,
/// included and excluded name lists, filter text, per-index item text, bar state and progress into
/// the view. Its accessor methods return the cursor session, column views and bindings its controls
/// expose, and a GroupProvider handler pair supplies string triples per database and collection.
/// </summary>
internal interface ICollectionView : IFormView, IWidget
{
    void UpdateCount(int count);
    void SetDetailVisible(bool visible);
    void SetIncludedNames(IEnumerable<string> names);
    void SetExcludedNames(IEnumerable<string> names);
    void SetFilterText(string text);
    void SetItemText(int index, string text);
    void RebuildBar(int index, string text, bool enabled, bool visible);
    void ReportProgress(int current, int total);
    ICursorSession Controller();
    IColumnView PrimaryButtonAdapter();
    IColumnView ToolsMenuAdapter();
    IColumnView FirstItemAdapter();
    IColumnView SecondItemAdapter();
    IColumnView ThirdItemAdapter();
    CheckBinding CheckBoxAdapter();
    TextBinding FilterBoxAdapter();
    CheckBinding OptionCheckAdapter();
    void AddPageSourceHandler(GroupProvider handler);
    void RemovePageSourceHandler(GroupProvider handler);
}
