internal interface IMapReduceEditorAction
{
	void Execute(IMongoRepository session, string text = "");
}
