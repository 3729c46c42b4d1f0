/*
 * Keeps at most one editor per bindable in a static table shared by every instance. Visit reuses a
 * linked editor or resolves a new one from the converter registry, makes it the tree's parent
 * node, and registers it. Registering also attaches a validation handler. The first validation
 * callback detaches that handler and drops the table entry, so a later Visit creates a new editor.
 */
using System;
using System.Collections;
using System.Linq;

internal sealed class SubscriptionRegistry3 : IVisitor
{
	private readonly IConverterRegistry converterRegistry;
	private readonly IDocumentTree documentTree;
	/// <summary>
	/// The table is static, so entries outlive any one registry and are shared across all
	/// instances.
	/// </summary>
	private static readonly Hashtable links = new Hashtable();

	public SubscriptionRegistry3(IConverterRegistry converterRegistry, IDocumentTree documentTree)
	{
		if (converterRegistry == null)
		{
			throw new ArgumentNullException(nameof(converterRegistry));
		}
		if (documentTree == null)
		{
			throw new ArgumentNullException(nameof(documentTree));
		}
		this.converterRegistry = converterRegistry;
		this.documentTree = documentTree;
	}

	/// <summary>
	/// One editor per function: an open one is brought forward, otherwise a new one is loaded with
	/// the function, shown and registered.
	/// </summary>
	public void Visit(IBindable6 node)
	{
		IDataNode existing = (IDataNode)links[node];
		if (existing != null)
		{
			documentTree.SetParentNode(existing);
			return;
		}
		IEditorView editor = converterRegistry.Resolve<IEditorView>();
		editor.RemoveItem(node);
		documentTree.SetParentNode(editor);
		Register(node, editor);
	}

	internal static void Register(IBindable6 bindable, IEditorView editorView)
	{
		// Hashtable.Add throws on a duplicate key, so a bindable cannot be registered again while
		// its entry remains.
		links.Add(bindable, editorView);
		editorView.AddValidation(new ViewHandler(OnValidation));
	}

	private static void OnValidation(IDataNode node)
	{
		node.RemoveValidation(new ViewHandler(OnValidation));
		// Finds the bindable by scanning the entries for the one whose value is this node,
		// compared by reference.
		IBindable6 keyToRemove = links.Cast<DictionaryEntry>().Where((entry) => entry.Value == node).Select(x => (IBindable6)x.Key).FirstOrDefault();
		links.Remove(keyToRemove);
	}
}
