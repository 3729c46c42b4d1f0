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

	/// <summary>
	/// The sink is resolved on each call.
	/// </summary>
	public void ReadDocument(ConnectionProfile profile)
	{
		this.diContainer.imethod_4<IResultSink>().imethod_0().imethod_10(profile);
	}
}
