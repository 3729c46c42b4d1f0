using System;
using System.Collections;
using System.Linq;

/// <summary>
/// One pager per collection store, shared across instances through a static table.
/// </summary>
internal class CollectionOpener : IDatabaseActions
{
	private readonly IDiContainer diContainer;

	private readonly IPageNavigator windowManager;

	private static readonly Hashtable collectionPagers = 
        new Hashtable();

	public CollectionOpener(IDiContainer diContainer, IPageNavigator windowManager)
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

	public void Execute(IMongoStore store)
	{
		IDocumentPager existing = (IDocumentPager)CollectionOpener.collectionPagers[store];
		if (existing != null)
		{
			this.windowManager.SetCurrentPage(existing);
			return;
		}
		ICollectionViewFactory factory = this.diContainer.imethod_4<ICollectionViewFactory>();
		// The pager and toolbar are registered before the handler is attached and before Load.
		this.diContainer.imethod_4<ILifetimeRegistry>().imethod_0(factory.imethod_0().Pager(), factory.imethod_1().imethod_62());
		this.diContainer.imethod_4<IFunctionStore>().Bind(factory.imethod_0().Toolbar(), factory.imethod_1().imethod_61());
		factory.imethod_0().add_Clicked(new ClickedHandler2(this.OnPagerClosed));
		factory.imethod_0().Load(store);
		this.windowManager.SetCurrentPage(factory.imethod_0());
		// Tracked last, so if Load or navigation throws, the store is not tracked and a later call
		// builds a new pager.
		CollectionOpener.collectionPagers.Add(store, factory.imethod_0());
	}

	/// <summary>
	/// Instance handler that updates the static table.
	/// </summary>
	private void OnPagerClosed(IColorSource page)
	{
		page.Clicked -= new ClickedHandler2(this.OnPagerClosed);
		IMongoStore store = 
            CollectionOpener.collectionPagers.Cast<DictionaryEntry>().
            Where(entry => entry.Value == 
            page).Select(x => (IMongoStore)x.Key)
            .FirstOrDefault();
		// The page must be tracked; Hashtable.Remove throws on a null key.
		CollectionOpener.collectionPagers.Remove(store);
	}
}
