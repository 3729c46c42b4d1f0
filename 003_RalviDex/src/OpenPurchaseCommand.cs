using System;

/// <summary>
/// Opens the order page with the shell's default handler.
/// </summary>
internal class OpenPurchaseCommand : IActionHandler
{
	private readonly IDiContainer diContainer;

	public OpenPurchaseCommand(IDiContainer diContainer)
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
		System.Diagnostics.Process.Start(appConsts.OrderUrl());
	}
}
