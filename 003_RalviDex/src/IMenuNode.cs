/// <summary>
/// Node with a caption setter, a submenu edit and an icon binding.
/// </summary>
public interface IMenuNode : INode
{
	void SetCaption(string caption);

	ITextEdit GetSubMenu();

	IEditorBinding GetIcon();
}
