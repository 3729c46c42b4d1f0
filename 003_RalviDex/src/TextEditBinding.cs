/*
 * Binds a DevExpress TextEdit, with an optional label, as a string-valued editor.
 */
using DevExpress.XtraEditors;

public class TextEditBinding : EditorAdapter<string>, IValueHolder<string>, IEditorBinding, IObservable
{
	public TextEditBinding(TextEdit textEdit, LabelControl labelControl = null) : base(textEdit, labelControl)
	{
	}
}
