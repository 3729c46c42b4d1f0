/*
 * Keeps a tree of data nodes and a set of open document widgets in step through a node-to-widget
 * table. Bind and Unbind add or remove both sides together. Tree focus and node activation
 * activate the matching document, while closing or activating a document moves the tree's root or
 * parent node to the node bound to it. The add, remove and edit column commands only clear, sort
 * or rebuild the tree.
 */
using System;
using System.Collections;
using System.Linq;

internal sealed class SelectionPresenter3 : ViewContext
{
	private readonly IDocumentTree _tree;
	private readonly IPageEvents _events;
	private readonly Hashtable _nodeMap;
	private static SelectionPresenter3 _instance;

	public SelectionPresenter3(IDocumentTree tree, IPageEvents events)
	{
		_tree = tree ?? throw new ArgumentNullException(StringLookup.GetString(-1399658195));
		_events = events ?? throw new ArgumentNullException(StringLookup.GetString(-1399658192));
		// The static field holds the most recently constructed instance.
		_instance = this;
		_tree.AddColumnMap(new CancelHandler2(OnFocusedNodeChanged));
		BindingExtensions22.BindOptions(_tree.GetNodeCount(), _events.GetCloseCommand());
		_events.GetAddCommand().AddChangeHandler(new ValueChangedCallback(OnAddCommand));
		_events.GetRemoveCommand().AddChangeHandler(new ValueChangedCallback(OnRemoveCommand));
		_events.GetEditCommand().AddChangeHandler(new ValueChangedCallback(OnEditCommand));
		_events.AddDocumentClosingHandler(new ConnectionHandler(OnDocumentClosing));
		_events.AddItemHandler(new ItemHandler4(OnDocumentActivated));
		_nodeMap = new Hashtable();
	}

	private void OnDocumentClosing(IWidget view)
	{
		_tree.SetRootNode(FindNode(view));
	}

	private IDataNode FindNode(IWidget view)
	{
		// Scans every entry comparing values by reference; First throws InvalidOperationException
		// when no bound node maps to the view, so closing or activating an unbound document fails
		// here.
		return _nodeMap.Cast<DictionaryEntry>()
			.Where(entry => entry.Value == view)
			.Select(entry => entry.Key)
			.First() as IDataNode;
	}

	private void OnDocumentActivated(IWidget view)
	{
		_tree.SetParentNode(FindNode(view));
	}

	public void Bind(IDataNode node, IWidget view)
	{
		_tree.AddNode(node);
		_events.AddDocument(view);
		// Hashtable.Add throws ArgumentException for a node that is already bound.
		_nodeMap.Add(node, view);
		node.AddHandler(new ViewHandler(OnNodeActivated));
	}

	public void Unbind(IDataNode node)
	{
		IWidget view = (IWidget)_nodeMap[node];
		// An unknown node gives null from the Hashtable indexer, so Unbind then does nothing.
		if (view != null)
		{
			_events.RemoveDocument(view);
			_tree.RemoveNode(node);
			_nodeMap.Remove(node);
		}
	}

	private void OnNodeActivated(IDataNode node)
	{
		IWidget view = (IWidget)_nodeMap[node];
		_events.ActivateDocument2(view);
	}

	private void OnAddCommand(IColumnView column)
	{
		_tree.ClearNodes();
	}

	private void OnRemoveCommand(IColumnView column)
	{
		_tree.SortNodes();
	}

	private void OnEditCommand(IColumnView column)
	{
		_tree.RebuildTree();
	}

	private void OnFocusedNodeChanged()
	{
		// With no focused node, null is passed so that no document is active.
		if (_tree.GetParentNode() == null)
		{
			_events.ActivateDocument2(null);
			return;
		}
		IWidget view = (IWidget)_nodeMap[_tree.GetParentNode()];
		_events.ActivateDocument2(view);
	}
}
