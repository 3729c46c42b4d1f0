/*
 * Opens one editor page per tree node, for both document entities and database sessions. The two
 * public methods share OpenEditor, which returns null when the node already has an editor; it has
 * then already brought that page to the front. Otherwise the caller receives a new editor, which
 * is recorded and wired to the close handler. The caller hands the editor its subject in a way
 * that depends on the node's kind and makes it the current page. OnEditorClosed detaches the
 * handler and forgets the node.
 */
using System;
using System.Collections;
using System.Linq;

internal class EditorTabManager : IReferenceResolver
{
	private readonly IDiContainer diContainer;

	private readonly IPageNavigator windowManager;

	private readonly Hashtable editors;

	public EditorTabManager(IDiContainer diContainer, IPageNavigator windowManagerModel)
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

	public void ResolveReference(IDocumentEntity entity)
	{
        IEntityCollectionEvents editor = this.OpenEditor(entity);
		if (editor == null)
		{
			return;
		}
		// Entities are given to the editor as its owner, whereas sessions go through OnEntityReady
		// below.
		editor.SetOwner(entity);
		this.windowManager.SetCurrentPage(editor);
	}

	public void ResolveEntity(IDatabaseSession session)
	{
        IEntityCollectionEvents editor = this.OpenEditor(session);
		if (editor == null)
		{
			return;
		}
		editor.OnEntityReady(session);
		this.windowManager.SetCurrentPage(editor);
	}

    private IEntityCollectionEvents OpenEditor(ITreeNode node)
	{
        // Both entities and sessions are keyed as tree nodes, so one table covers both kinds.
        IEntityCollectionEvents existing = (IEntityCollectionEvents)this.editors[node];
		if (existing != null)
		{
			this.windowManager.SetCurrentPage(existing);
			// Null tells the caller the editor is already current and needs no loading.
			return null;
		}
		IEditorFactory factory = this.diContainer.imethod_4<IEditorFactory>();
		// The three imethod_0 results are treated as one editor: the stored value, the handler
		// target and the returned object must match for OnEditorClosed to find its entry.
		this.editors.Add(node, factory.imethod_0());
		factory.imethod_0().add_Clicked(new ClickedHandler2(this.OnEditorClosed));
		return factory.imethod_0();
	}

	private void OnEditorClosed(IColorSource page)
	{
        page.remove_Clicked(new ClickedHandler2(this.OnEditorClosed));
		// Reverse lookup by reference on the value; a page that was never recorded gives a null
		// key, and Remove throws on null.
		ITreeNode node = 
            System.Linq.Enumerable.FirstOrDefault<ITreeNode>
            (System.Linq.Enumerable.Select<DictionaryEntry, ITreeNode>
                (System.Linq.Enumerable.Where<DictionaryEntry>(this.editors.Cast<DictionaryEntry>(), 
                    (DictionaryEntry entry) => entry.Value == page), 
                (DictionaryEntry x) => (ITreeNode)x.Key));
		this.editors.Remove(node);
	}
}
