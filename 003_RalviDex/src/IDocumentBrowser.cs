/// <summary>
/// Declares a widget that can be shown, hidden, titled and given a message. It exposes editors for
/// position, text and tooltip, text lists named Primary, Secondary, Accent, Background, Foreground
/// and Border, and a selection writer.
/// </summary>
public interface IDocumentBrowser : IWidget
{
	void Show();
	void Hide();
	void SetTitle(string title);

	void SetMessage(string message);

	ITextEdit Left { get; }

	ITextEdit Right { get; }

	ITextEdit Top { get; }

	IComboEdit Bounds { get; }

	ICheckBinding Entries { get; }

	INumericBinding Alignment { get; }

	IComboEdit Padding { get; }

	IEditorBinding Text { get; }

	IEditorBinding Tooltip { get; }

	ITextList Primary { get; }

	ITextList Secondary { get; }

	ITextList Accent { get; }

	ITextList Background { get; }

	ITextList Foreground { get; }

	ITextList Border { get; }

	IDocumentWriter Selection { get; }
}
