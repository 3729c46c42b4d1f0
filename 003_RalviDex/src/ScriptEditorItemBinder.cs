/*
 * Adapts a script editor control to the binding interfaces, passing item lists to the editor as
 * its keywords while the base adapter handles the editor and its optional label.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;

public class ScriptEditorItemBinder : ScriptEditorAdapter, IValueHolder<string>, ITextList, IEditorBinding, IObservable {
    private readonly ScriptEditorControl scriptEditor;

    public ScriptEditorItemBinder(ScriptEditorControl editor, LabelControl label = null) : base(editor, label) {
        scriptEditor = editor;
    }

    public void SetItems(IEnumerable<string> items) {
        scriptEditor.SetKeywords(items);
    }

    public void SetItemCollection(ICollection<string> items) {
        scriptEditor.SetKeywordCollection(items);
    }
}
