/// <summary>
/// Node setting link text and exposing the link target as a text edit.
/// </summary>
public interface ILinkSetter : INode
{
	void SetLinkText(string text);

	ITextEdit GetLinkTarget();
}
