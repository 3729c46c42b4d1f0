/*
 * Starts by calling imethod_0 on the object returned by imethod_0 of the container's
 * IConnectionPage.
 */
using System;

public class ExecuteActionBinding : IStartable
{
	private readonly IDiContainer container;

	public ExecuteActionBinding(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.container = diContainer;
	}

	public void Start()
	{
		this.container.imethod_4<IConnectionPage>().imethod_0().imethod_0();
	}
}
