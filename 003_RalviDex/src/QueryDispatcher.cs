using System;

internal class QueryDispatcher : IViewOpenAction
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
	/// The presenter is resolved on each call, not at construction.
	/// </summary>
	public void Execute(ISession2 session)
	{
		this.diContainer.Get<IToolMenuPresenter>().Subject().Apply(session);
	}
}
