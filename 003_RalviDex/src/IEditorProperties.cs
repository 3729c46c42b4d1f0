/// <summary>
/// Getters for display text, description, priority, max length, enabled flag and related documents.
/// </summary>
public interface IEditorProperties : IGroupedItems
{
	string GetDisplayText();

	string GetDescription();

	int GetPriority();

	int GetMaxLength();

	bool GetIsEnabled();

	IDocument GetParentNode();

	IDocument GetOwnerNode();
}
