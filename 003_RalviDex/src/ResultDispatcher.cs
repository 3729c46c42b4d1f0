/*
 * Passes server properties to a presenter resolved per call, which attaches them; no state is
 * kept.
 */
using System;

internal class ResultDispatcher : IDocumentReader
{
	private readonly IDiContainer diContainer;

	public ResultDispatcher(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

	public void ReadDocument(ServerProperties profile)
	{
		this.diContainer.Get<ICollectionAddPresenter>().Subject().Attach(profile);
	}
}
