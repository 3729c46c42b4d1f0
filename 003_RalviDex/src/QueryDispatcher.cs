using System;

internal class QueryDispatcher : IIndexRegistrar
{
	private readonly IDiContainer diContainer;

	public QueryDispatcher(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

	/// <summary>
	/// The executor is resolved on each call, not at construction.
	/// </summary>
	public void RegisterIndex(IStorageProvider provider)
	{
		this.diContainer.imethod_4<IQueryExecutor>().imethod_0().imethod_10(provider);
	}
}
