using System;
using System.Collections;
using System.Linq;

/// <summary>
/// Keeps at most one editor per tree node, per instance, until that editor raises Clicked.
/// </summary>
internal class EditorTabManager : IObjectOpenAction
{
	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	private readonly Hashtable editors;

	public EditorTabManager(IDiContainer diContainer, IHierarchyNode windowManagerModel)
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

	/// <summary>
	/// Initial setup runs only on a newly created editor; a second request only brings the existing
	/// one to the front.
	/// </summary>
	public void OpenServer(IServer entity)
	{
        IFreewareFeatureAware editor = this.OpenEditor(entity);
		if (editor == null)
		{
			return;
		}
		editor.SetProject(entity);
		this.windowManager.SetParent(editor);
	}

	public void OpenDatabase(IMongoRepository session)
	{
        IFreewareFeatureAware editor = this.OpenEditor(session);
		if (editor == null)
		{
			return;
		}
		editor.SetConfiguration(session);
		this.windowManager.SetParent(editor);
	}

    /// <summary>
    /// Returns null when an editor already exists, after focusing it, so callers skip setup.
    /// </summary>
    private IFreewareFeatureAware OpenEditor(IItem node)
	{
        IFreewareFeatureAware existing = (IFreewareFeatureAware)this.editors[node];
		if (existing != null)
		{
			this.windowManager.SetParent(existing);
			return null;
		}
		IShardPresenter factory = this.diContainer.imethod_4<IShardPresenter>();
		// Tracked before its handler is attached; Hashtable.Add throws if the node is already a
		// key.
		this.editors.Add(node, factory.Subject());
		factory.Subject().AddExecuted(new ModelChangedHandler(this.OnEditorClosed));
		return factory.Subject();
	}

	/// <summary>
	/// A new delegate with the same target and method compares equal, so this removal works.
	/// </summary>
	private void OnEditorClosed(IStyledControl page)
	{
        page.RemoveExecuted(new ModelChangedHandler(this.OnEditorClosed));
		IItem node = 
            System.Linq.Enumerable.FirstOrDefault<IItem>
            (System.Linq.Enumerable.Select<DictionaryEntry, IItem>
                (System.Linq.Enumerable.Where<DictionaryEntry>(this.editors.Cast<DictionaryEntry>(), 
                    (DictionaryEntry entry) => entry.Value == page), 
                (DictionaryEntry x) => (IItem)x.Key));
		// Hashtable.Remove throws on a null key, so the closed page must still be in the table.
		this.editors.Remove(node);
	}
}
