/// <summary>
/// Declares a node exposing source, key, kind, flags and label editors.
/// </summary>
public interface IResultSource : INode
{
	ITextEdit Source { get; }

	IEditorBinding Key { get; }

	ITextList Kind { get; }

	IComboEdit Flags { get; }

	IViewModelSource Label { get; }
}
