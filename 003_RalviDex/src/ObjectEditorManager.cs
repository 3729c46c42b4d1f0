using System;
using System.Collections;
using System.Linq;

/// <summary>
/// One object editor per document entity, per instance.
/// </summary>
internal class ObjectEditorManager : IDocumentLoader
{
	private readonly IDiContainer diContainer;

	private readonly IPageNavigator windowManager;

	private readonly Hashtable editors;

	public ObjectEditorManager(IDiContainer diContainer, IPageNavigator windowManagerModel)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		if (windowManagerModel == null)
		{
			throw new ArgumentNullException("windowManagerModel");
		}
		this.diContainer = diContainer;
		this.windowManager = windowManagerModel;
		this.editors = new Hashtable();
	}

	public void LoadDocument(IServer entity)
	{
		IObjectEditor existing = (IObjectEditor)this.editors[entity];
		if (existing != null)
		{
			this.windowManager.SetCurrentPage(existing);
			return;
		}
		IObjectEditorFactory factory =
			this.diContainer.imethod_4<IObjectEditorFactory>();
		// The handler is attached before loading, while the entity is tracked only if imethod_14
		// returns true.
		factory.imethod_0().add_Clicked(new ClickedHandler2(this.OnEditorClosed));
		if (factory.imethod_0().imethod_14(entity))
		{
			this.editors.Add(entity, factory.imethod_0());
			this.windowManager.SetCurrentPage(factory.imethod_0());
		}
	}

	/// <summary>
	/// Finds the key by reference match on the page value.
	/// </summary>
	private void OnEditorClosed(IColorSource page)
	{
		page.Clicked -= new ClickedHandler2(this.OnEditorClosed);
		IServer entity = System.Linq.Enumerable.Where<DictionaryEntry>(this.editors.Cast<DictionaryEntry>(), 
            (DictionaryEntry entry) => 
            entry.Value == page).Select<DictionaryEntry, IServer>((DictionaryEntry x) => (IServer)x.Key).FirstOrDefault<IServer>();
		// The page must be tracked; a null key makes Hashtable.Remove throw.
		this.editors.Remove(entity);
	}
}
