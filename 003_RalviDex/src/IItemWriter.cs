/// <summary>
/// Accepts one tree node at a time through WriteItem.
/// </summary>
public interface IItemWriter
{
	void WriteItem(ITreeNode ctr);
}
