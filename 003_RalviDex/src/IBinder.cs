/// <summary>
/// Bind attaches a query executor and batch writer; Unbind detaches them.
/// </summary>
internal interface IBinder
{
	void Bind(IQueryExecutor executor, IBatchWriter writer);

	void Unbind();
}
