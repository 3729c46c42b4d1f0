/*
 * Keeps one report editor per server entity in a table owned by this instance and reactivates an
 * open editor instead of creating another. Execute resolves a new editor, attaches the close
 * handler, and lets ContainsItem decide whether the entity gets a tracked, visible editor.
 * OnEditorClosed detaches the handler and removes the entity found by a reverse lookup.
 */
using System;
using System.Collections;
using System.Linq;

internal class ObjectEditorManager : IDetailsAction
{
	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	private readonly Hashtable editors;

	public ObjectEditorManager(IDiContainer diContainer, IHierarchyNode windowManagerModel)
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

	public void Execute(IServer entity)
	{
		// Lookup is by the server entity as the key, so the same entity always maps to the editor
		// opened first.
		IDataGridModel existing = (IDataGridModel)this.editors[entity];
		if (existing != null)
		{
			this.windowManager.SetParent(existing);
			return;
		}
		IReportEditBinding factory =
			this.diContainer.Get<IReportEditBinding>();
		// The handler is attached before loading, while the entity is tracked only if ContainsItem
		// returns true.
		factory.Subject().AddExecuted(new ModelChangedHandler(this.OnEditorClosed));
		if (factory.Subject().ContainsItem(entity))
		{
			this.editors.Add(entity, factory.Subject());
			this.windowManager.SetParent(factory.Subject());
		}
	}

	private void OnEditorClosed(IStyledControl page)
	{
		page.RemoveExecuted(new ModelChangedHandler(this.OnEditorClosed));
		// Finds the key whose value is the closed page; a page that was never recorded gives a
		// null key, and Hashtable.Remove throws ArgumentNullException on null.
		IServer entity = System.Linq.Enumerable.Where<DictionaryEntry>(this.editors.Cast<DictionaryEntry>(), 
            (DictionaryEntry entry) => 
            entry.Value == page).Select<DictionaryEntry, IServer>((DictionaryEntry x) => (IServer)x.Key).FirstOrDefault<IServer>();
		this.editors.Remove(entity);
	}
}
