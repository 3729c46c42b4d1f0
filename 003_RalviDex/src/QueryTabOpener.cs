using System;
using System.Collections.Generic;

/// <summary>
/// Routes a filter by its kind; only one kind opens a query tab.
/// </summary>
internal class AttachmentHelper : IFieldReader
{
	private readonly IDiContainer diContainer;

	private readonly IPageNavigator windowManager;

	/// <summary>
	/// Static, so one tab per filter across all instances; Attach adds to it as well.
	/// </summary>
	private static readonly Dictionary<IFilterHandle, IColorSource> queryTabs = new Dictionary<IFilterHandle, IColorSource>();

	public AttachmentHelper(IDiContainer diContainer, IPageNavigator windowManager)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		if (windowManager == null)
		{
			throw new ArgumentNullException("windowManager");
		}
		this.diContainer = diContainer;
		this.windowManager = windowManager;
	}

	public void ReadField(IFilterHandle filter)
	{
        ExistingUserKind kind = filter.FilterExpression.vmethod_3();
		switch (kind)
		{
		// Any kind other than the three handled below throws.
		default:
            throw new ArgumentOutOfRangeException();
		// These two kinds go to the removal service and open no tab.
		case ExistingUserKind.const_0:
		case ExistingUserKind.const_1:
		{
			IItemRemovalService removalService = this.diContainer.imethod_4<IItemRemovalService>();
			removalService.imethod_0().imethod_11(filter);
			return;
		}
		case ExistingUserKind.const_2:
		{
            IColorSource existing;
			if (AttachmentHelper.queryTabs.TryGetValue(filter, out existing))
			{
				this.windowManager.SetCurrentPage(existing);
				return;
			}
			IQueryTabFactory factory = this.diContainer.imethod_4<IQueryTabFactory>();
			factory.imethod_0().add_Clicked(new ClickedHandler2(AttachmentHelper.OnQueryTabClosed));
			factory.imethod_0().imethod_15(filter);
			this.windowManager.SetCurrentPage(factory.imethod_0());
			// Tracked only after the tab is shown; Dictionary.Add throws on a duplicate filter.
			AttachmentHelper.queryTabs.Add(filter, (IColorSource)factory.imethod_0());
			return;
		}
		}
	}

	private static void OnQueryTabClosed(IColorSource page)
	{
		page.Clicked -= new ClickedHandler2(AttachmentHelper.OnQueryTabClosed);
		// Removing while enumerating invalidates the enumerator, so the loop must break right
		// after Remove.
		using (Dictionary<IFilterHandle, IColorSource>.Enumerator enumerator = 
            AttachmentHelper.queryTabs.GetEnumerator())
		{
            while (enumerator.MoveNext())
			{
				KeyValuePair<IFilterHandle, IColorSource> keyValuePair = enumerator.Current;
				if ((object)keyValuePair.Value == (object)page)
				{
					AttachmentHelper.queryTabs.Remove(keyValuePair.Key);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Lets a tab created elsewhere join the one-per-filter tracking; throws if the filter is
	/// already registered.
	/// </summary>
	internal static void Attach(IFilterHandle filter, IQueryTab queryTab)
	{
		AttachmentHelper.queryTabs.Add(filter, (IColorSource)queryTab);
		queryTab.add_Clicked(new ClickedHandler2(AttachmentHelper.OnQueryTabClosed));
	}
}
