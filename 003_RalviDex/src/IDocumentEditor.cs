// The other naming's workspace interface (its copy of IWorkspaceBase); IDocumentEditor is the edit-document dialog (IDocumentEditor.Form.cs).
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Workspace contract. Items open from a MenuCommand, ItemKindPair changes apply one at a time or
/// as a batch, and Load returns a bool. Status and model listeners subscribe with CompletedHandler3
/// and ClosingHandler delegates.
/// </summary>
public interface IDocumentEditor5
{
	void OpenItem(MenuCommand command);

	void ApplyChanges(IEnumerable<ItemKindPair> changes);

	void ApplyChange(ItemKindPair change);

	bool Load();

	void Save();

	void Initialize();

	void SetStatus(string status);

	/// <summary>
	/// Applies a MenuCommand to one specific tree node.
	/// </summary>
	void RunCommand(ITreeNode node, MenuCommand command);

	[SpecialName]
	OptionsBase CurrentOptions();

	[SpecialName]
	void AddStatusListener(CompletedHandler3 handler);

	[SpecialName]
	void RemoveStatusListener(CompletedHandler3 handler);

	[SpecialName]
	void AddModelListener(ClosingHandler handler);

	[SpecialName]
	void RemoveModelListener(ClosingHandler handler);
}
