/*
 * Passes a session to a toolbar binding resolved per call so it can initialise; no state is kept.
 */
using System;

internal class ItemRemover : IDocumentViewer
{
	private readonly IDiContainer diContainer;

	public ItemRemover(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

	public void Begin(IMongoRepository session)
	{
		this.diContainer.Get<IToolbarBinding>().Subject().Initialize(session);
	}
}
