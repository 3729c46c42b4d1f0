using System.Runtime.CompilerServices;

/// <summary>
/// Adds a confirmation prompt and mode options whose selection comes back as a NodeState.
/// </summary>
public interface IExtendedNode : INode
{
	bool ShowConfirmation(string message, bool allowCancel);

	void LoadModeOptions(bool includeAll);

	[SpecialName]
	NodeState SelectedMode();
}
