using System;

/// <summary>
/// Opens the page that compares the editions with the shell's default handler.
/// </summary>
internal class OpenCompareEditionsCommand : IActionHandler
{
	private readonly IDiContainer diContainer;

	public OpenCompareEditionsCommand(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

	public void Handle(IItem item, ActionContext context)
	{
		IAppConsts appConsts = this.diContainer.Resolve<IAppConsts>();
		System.Diagnostics.Process.Start(appConsts.CompareEditionsUrl());
	}
}
