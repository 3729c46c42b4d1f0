using System.Collections.Generic;
using DevExpress.XtraEditors;

/// <summary>
/// Binds a code editor and passes keywords, methods and snippets to it.
/// </summary>
internal sealed class StringListBinder : TextEditorAdapter, IPageSet, TextBinding, IValueHolder4<string>, IPageFlags
{
	private readonly CodeEditorControl _editor;

	/// <summary>
	/// The editor is stored separately because keyword, snippet and method calls go straight to it.
	/// </summary>
	public StringListBinder(CodeEditorControl editor, LabelControl label = null) : base(editor, label)
	{
		_editor = editor;
	}

	public void SetPrimaryFilters(IEnumerable<string> keywords)
	{
		_editor.AddKeywords(keywords);
	}

	public void CopyItemsTo(ICollection<string> snippets)
	{
		_editor.AddSnippets(snippets);
	}

	public void SetSecondaryFilters(IEnumerable<string> methods)
	{
		_editor.AddMethods(methods);
	}
}
