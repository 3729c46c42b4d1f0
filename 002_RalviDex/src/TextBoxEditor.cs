using DevExpress.XtraEditors;

/// <summary>
/// Binds a text edit and its optional label to a string value.
/// </summary>
internal sealed class TextBoxEditor : EditBinding<string>, TextBinding, IValueHolder4<string>, IPageFlags
{
	/// <summary>
	/// The label is optional and defaults to null.
	/// </summary>
	public TextBoxEditor(TextEdit edit, LabelControl label = null) : base(edit, label)
	{
	}
}
