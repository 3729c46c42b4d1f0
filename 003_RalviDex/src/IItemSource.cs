/// <summary>
/// Item array writer that also returns its items as a covariant T array.
/// </summary>
public interface IItemSource<out T> : IItemArrayWriter where T : class, ITreeNode
{
	T[] GetItemArray();
}
