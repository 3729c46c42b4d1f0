/*
 * Sends a string to the container's ILayoutPresenter chain, passing it to imethod_10 on the object
 * returned by that presenter's imethod_0.
 */
using System;

public class ConnectionNameSetter : INotifier
{
	private readonly IDiContainer container;

	public ConnectionNameSetter(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.container = diContainer;
	}

	public void Notify(string value)
	{
		this.container.imethod_4<ILayoutPresenter>().imethod_0().imethod_10(value);
	}
}
