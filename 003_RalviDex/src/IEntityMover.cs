/// <summary>
/// Runs one MenuCommand against a given tree node.
/// </summary>
public interface IEntityMover
{
	void Execute(ITreeNode node, MenuCommand command);
}
