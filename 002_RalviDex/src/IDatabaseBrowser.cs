/*
 * A data node that exposes tab and page states as IEditorState, a filter, boolean settings and a
 * skip count. It has three handler pairs for item, selection and close callbacks. CanAccess
 * answers yes or no for one entry and one string.
 */
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IDatabaseBrowser : IDataNode {
    bool CanAccess(IDocumentEntry documentTab, string question);
    IEditorState GetTabs();
    IEditorState GetPages();
    ObservableValues GetFilter();
    TextObservable GetLabel2();
    BoolSetting GetFirstPageOption();
    BoolSetting GetFooterText();
    BoolSetting GetBodyText();
    IntegerValue GetSkipCount();
    void AddItemHandler(ItemEventHandler handler);
    void RemoveItemHandler(ItemEventHandler handler);
    void AddSelectionHandler(DiscardHandler handler);
    void RemoveSelectionHandler(DiscardHandler handler);
    void AddCloseHandler(TextFlagHandler handler);
    void RemoveCloseHandler(TextFlagHandler handler);
}
