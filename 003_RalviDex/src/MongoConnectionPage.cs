using System;
using System.Drawing;

/// <summary>
/// Start page whose primary button runs the new-connection action ("registerserver") in the workspace.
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
		// The workspace is resolved on each click rather than held, so the container must stay
		// usable for the page's lifetime.
		diContainer.Resolve<IWorkspaceBase>().ExecuteAction(new ExpandFeature());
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
