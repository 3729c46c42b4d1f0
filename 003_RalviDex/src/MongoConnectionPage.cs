using System;
using System.Drawing;

/// <summary>
/// Start page whose primary button starts the new-connection action from the connection catalog.
/// </summary>
internal class MongoConnectionPage : StartPageBase
{
	private readonly IDiContainer diContainer;

	public MongoConnectionPage(IAppConsts appConsts, IWorkspaceBase workareaModel, IDiContainer diContainer, IHierarchyNode windowManagerModel, IColorResolver recentWindowManager, AppLicense appLicense, IConnectionInfo appInfo)
		: base(appConsts, workareaModel, windowManagerModel, recentWindowManager, appLicense, appInfo)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
		// The base constructor has already created Primary, so its caption can be set here.
		Primary().SetText("Add new MongoDB Connection");
	}

	protected override string GetTitle()
	{
		return ResourceImages.GetMongoProNewsText();
	}

	protected override void RefreshData()
	{
		// The catalog is resolved on each click rather than held, so the container must stay
		// usable for the page's lifetime.
		diContainer.Resolve<IConnectionCatalog>().GetNewConnectionAction().Run();
	}

	public override Color? HighlightColor()
	{
		return null;
	}

	public override IPaintHandler Host()
	{
		return null;
	}
}
