/*
 * Hands a session to a presenter that is resolved from the container on each call, which
 * dispatches it; no state is kept.
 */
using System;

internal class ItemRefresher : IFunctionDropAction
{
	private readonly IDiContainer diContainer;

	public ItemRefresher(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

	public void Execute(IMongoRepository session)
	{
		this.diContainer.Get<ISelectionPresenter2>().Subject().Dispatch(session);
	}
}
