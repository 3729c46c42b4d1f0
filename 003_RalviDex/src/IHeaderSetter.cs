/// <summary>
/// Sets header text, tooltip and page size; exposes label and icon edits.
/// </summary>
public interface IHeaderSetter : INode
{
	void SetHeaderText(string text);

	void SetHeaderTooltip(string text);

	void SetHeaderSize(int pageCount, int pageNow);

	ITextEdit GetHeaderLabel();

	ITextEdit GetHeaderIcon();
}
