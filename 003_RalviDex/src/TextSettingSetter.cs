/*
 * Passes a string to imethod_10 on the object returned by imethod_0 of the container's
 * ITextSettingAlt.
 */
using System;

public class TextSettingSetter : ITextWriter
{
	private readonly IDiContainer container;

	public TextSettingSetter(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.container = diContainer;
	}

	public void WriteText(string value)
	{
		this.container.imethod_4<ITextSettingAlt>().imethod_0().imethod_10(value);
	}
}
