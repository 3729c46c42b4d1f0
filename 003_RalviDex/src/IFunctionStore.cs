internal interface IFunctionStore
{
	void Bind(IDocumentBatch model, IDocumentWriter view);
}
