/*
 * Holds text, locked and selected state as get/set pairs, with Reset and Deactivate. Four
 * add/remove pairs register callbacks, and AddItem and RemoveItem are among them despite their
 * names.
 */
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IEditorState {
    void Reset();
    string GetText();
    void SetText( string text );
    bool IsLocked();
    void SetLocked( bool value );
    bool IsSelected();
    void SetSelected( bool value );
    void Deactivate();
    void AddItem( DoneHandler handler );
    void RemoveItem( DoneHandler handler );
    void AddBoolHandler( BoolHandler3 eventHandler );
    void RemoveBoolHandler( BoolHandler3 eventHandler );
    void AddEnterHandler( BoolHandler2 action );
    void RemoveEnterHandler( BoolHandler2 action );
    void AddStringHandler( StringNotifyHandler2 method );
    void RemoveStringHandler( StringNotifyHandler2 method );
}
