/// <summary>
/// Node setting text and returning label handles for neighbors, first and last children, and
/// siblings.
/// </summary>
public interface ITextNode : INode
{
	void SetText(string formatString);

	ILabelHandle GetLeftNode();

	ILabelHandle GetRightNode();

	ILabelHandle GetTopNode();

	ILabelHandle GetBottomNode();

	ILabelHandle GetFirstChild();

	ILabelHandle GetLastChild();

	ILabelHandle GetNextSibling();

	ILabelHandle GetPreviousSibling();
}
