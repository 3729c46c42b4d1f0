/// <summary>
/// Declares a node with a notes editor and named boolean filter and option toggles.
/// </summary>
public interface IOptionSet : INode
{
	ITextEdit Notes { get; }

	void ApplyFilter(string name, bool value);

	void ToggleOption(string name, bool value);
}
