/*
 * A page bound to one IDocumentEntry through Bind that exposes observable text, boolean, list and
 * integer values, a StateNotifier and a column selection. Four bool queries report whether it is
 * enabled, visible, read-only and dirty.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using SolbeDex.MongoDB;

#nullable enable

internal interface IEditorBase : IPageActions {
    void Bind(IDocumentEntry documentTab);
    TextObservable GetNameText();
    BoolSetting GetTitleLabel();
    TextObservable GetPathText();
    TextObservable GetMaxDocumentsText();
    BoolSetting GetHostLabel();
    BoolSetting GetPortLabel();
    TextObservable GetUserText();
    TextObservable GetIndexDefaultsText();
    ObservableValues GetFirstOption();
    ObservableValues GetSecondOption();
    TextObservable GetFirstValue();
    TextObservable GetSecondValue();
    ObservableValues GetThirdOption();
    IntegerValue GetDetailsText();
    StateNotifier GetSelectedItem();
    IColumnInfo GetSelection();
    bool IsEnabled();
    bool IsVisible();
    bool IsReadOnly();
    bool IsDirty();
}
