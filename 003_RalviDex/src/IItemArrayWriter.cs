/// <summary>
/// Accepts an array of tree nodes through a single WriteItems call.
/// </summary>
public interface IItemArrayWriter
{
	void WriteItems(ITreeNode[] forms);
}
