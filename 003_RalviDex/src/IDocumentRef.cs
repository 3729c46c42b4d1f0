/// <summary>
/// Tree node with an owner that exposes a FunctionProperties Target and sets it through
/// SetDocument.
/// </summary>
internal interface IDocumentRef : ITreeNode, IOwned
{
	void SetDocument(FunctionProperties function);

	FunctionProperties Target
	{
		get;
	}
}
