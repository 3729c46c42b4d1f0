/// <summary>
/// Binds a document batch model to a document writer view (the data viewer of a result page).
/// </summary>
internal interface IFunctionStore
{
	void Bind(IDocumentBatch model, IDocumentWriter view);
}
