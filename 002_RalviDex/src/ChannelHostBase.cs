/*
 * Turns changes from a node view, a document editor and a host session into state reports sent to
 * registered listeners. The constructor checks its five dependencies and subscribes to node
 * changes and editor messages. Apply stores the connection info and subscribes to page completion
 * on the view host's session. Removed or replaced nodes and DocumentChanged messages report
 * HostState.Changed to the state listeners, and a completed page calls the stopped listeners.
 * Commit, when the host session is enabled, rebuilds the tree; if the tree ends up empty, it
 * detaches all three handlers and reports HostState.Closed.
 */
using System;
using System.Threading;

internal abstract partial class ChannelHostBase : ISession
{
	/// <summary>
	/// State listeners, added through AddFlushedHandler, that receive HostState.Changed, Refreshed
	/// and Closed.
	/// </summary>
	private PageEntryListHandler stateChanged;
	private RefreshAllHandler statusChanged;
	/// <summary>
	/// Listeners added through AddStoppedHandler and called with no arguments each time the host
	/// session reports a completed page.
	/// </summary>
	private CancelCallback completed;
	/// <summary>
	/// Connection info stored by Apply and read by Label.
	/// </summary>
	private IConnectionInfo target;
	private readonly INodeView nodeView;
	private readonly IDocumentCollectionEditor documentEditor;
	private readonly IDocumentTree documentTree;
	private readonly ISettingsProvider settingsProvider;
	private readonly IConverterRegistry converterRegistry;
	private static ChannelHostBase thisInstance;

	public abstract ItemList CreateSnapshot();

	/// <summary>
	/// The dependencies are checked in parameter order, so the first null one is named in the
	/// ArgumentNullException and no field is set or handler attached.
	/// </summary>
	protected ChannelHostBase(INodeView nodeView, IDocumentCollectionEditor documentEditor, IDocumentTree documentTree, ISettingsProvider settingsProvider, IConverterRegistry converterRegistry)
	{
		if (nodeView == null)
		{
			throw new ArgumentNullException(nameof(nodeView));
		}
		if (documentEditor == null)
		{
			throw new ArgumentNullException(nameof(documentEditor));
		}
		if (documentTree == null)
		{
			throw new ArgumentNullException(nameof(documentTree));
		}
		if (settingsProvider == null)
		{
			throw new ArgumentNullException(nameof(settingsProvider));
		}
		if (converterRegistry == null)
		{
			throw new ArgumentNullException(nameof(converterRegistry));
		}
		ChannelHostBase.thisInstance = this;
		this.nodeView = nodeView;
		this.documentEditor = documentEditor;
		this.documentTree = documentTree;
		this.settingsProvider = settingsProvider;
		this.converterRegistry = converterRegistry;
		// The handlers attached here are only taken off in Commit, and only when the rebuilt tree
		// has no child nodes.
		this.nodeView.AddChangedHandler(new EntryCallback(Handler_NodeChanged));
		this.documentEditor.AddSelectHandler(new TwHandler(Handler_CommandExecuted));
	}

	public void Apply(IConnectionInfo target)
	{
		if (target == null)
		{
			throw new ArgumentNullException(nameof(target));
		}
		this.target = target;
		// The page-complete handler is attached to the host session rather than to the node view,
		// and Commit detaches it from the same place.
		this.nodeView.Host().GetSession().AddChanged(new PageCompleteHandler(Handler_PageCompleted));
	}

	public void Import(MenuNode node)
	{
		// Passes the node to the node view unchanged.
		this.nodeView.RaiseEvent(node);
	}

	public void Commit()
	{
		// When the host session is not enabled, Commit returns without rebuilding or detaching
		// anything.
		if (!IsReady())
		{
			return;
		}
		this.documentTree.RebuildTree();
		// If the rebuilt tree still has children, for example three, Commit returns here with
		// every handler still attached and no Closed report.
		if (this.documentTree.GetChildNodes().Length != 0)
		{
			return;
		}
		// Removal builds new delegates over the same instance method, which matches the ones added
		// by the constructor and Apply.
		this.nodeView.RemoveChangedHandler(new EntryCallback(Handler_NodeChanged));
		this.documentEditor.RemoveSelectHandler(new TwHandler(Handler_CommandExecuted));
		this.nodeView.Host().GetSession().RemoveChanged(new PageCompleteHandler(Handler_PageCompleted));
		// This is invoked without a null check, so at least one state listener must be registered
		// before Commit reaches this line.
		this.stateChanged.Invoke(HostState.Closed);
	}

	public void Begin()
	{
		// Begin does not check IsReady; it always asks for a refresh and then reports Refreshed.
		this.nodeView.RequestRefresh();
		// Like Commit, this needs a registered state listener, since the delegate is invoked
		// directly.
		this.stateChanged.Invoke(HostState.Refreshed);
	}

	private void Handler_CommandExecuted(ServiceContext context)
	{
		// Only DocumentChanged reports a change, and here the call is null-safe. The listed kinds
		// are ignored, and any other enum value throws.
		switch (context.GetMessageKind())
		{
			case MessageKind.DocumentChanged:
				stateChanged?.Invoke(HostState.Changed);
				break;
			default:
				throw new ArgumentOutOfRangeException(nameof(context));
			case MessageKind.None:
			case MessageKind.Info:
			case MessageKind.Warning:
			case MessageKind.Error:
			case MessageKind.Progress:
			case MessageKind.Status:
			case MessageKind.Completed:
				break;
		}
	}

	private void Handler_NodeChanged(INodeBase node, ChangeKind kind)
	{
		// Added and Updated are ignored. Removed and Replaced report Changed through a direct
		// invoke, and an unknown kind throws.
		switch (kind)
		{
			case ChangeKind.Added:
			case ChangeKind.Updated:
				break;
			case ChangeKind.Removed:
			case ChangeKind.Replaced:
				{
					this.stateChanged.Invoke(HostState.Changed);
					break;
				}
			default:
				{
					throw new ArgumentOutOfRangeException(nameof(kind));
				}
		}
	}

	private void Handler_PageCompleted()
	{
		this.completed?.Invoke();
	}

	public INodeBase Owner()
	{
		return this.documentEditor.GetCurrentDocument();
	}

	public string Label()
	{
		// Apply must have run first, since target stays null until then.
		return this.target.Password();
	}

	public WindowState Policy()
	{
		return this.nodeView.Host().GetLayoutOptions();
	}

	public string Key()
	{
		return this.nodeView.Host().GetSession().GetTitle();
	}

	public int Priority()
	{
		return this.nodeView.Host().GetSession().GetMaxItems();
	}

	/// <summary>
	/// Reads the enabled flag from the host session on every call, so Commit sees the current
	/// value.
	/// </summary>
	public bool IsReady()
	{
		return this.nodeView.Host().GetSession().IsEnabled();
	}

	protected ISettingsProvider GetContextFactory()
	{
		return this.settingsProvider;
	}

	protected INodeView GetHost()
	{
		return this.nodeView;
	}

	/// <summary>
	/// Lock-free add: it combines the current list with the new handler and swaps it in only if the
	/// field is unchanged. If another thread replaced the list first, it retries with the newer
	/// list. The other five add and remove methods follow the same loop.
	/// </summary>
	public void AddFlushedHandler(PageEntryListHandler value)
	{
		PageEntryListHandler x = this.stateChanged;
		PageEntryListHandler value2;
		do
		{
			value2 = x;
			PageEntryListHandler value3 = (PageEntryListHandler)Delegate.Combine(value2, value);
			x = Interlocked.CompareExchange(ref this.stateChanged, value3, value2);
		}
		while (x != value2);
	}

	/// <summary>
	/// Delegate.Remove takes out the last matching occurrence, and the field becomes null once the
	/// final listener is removed.
	/// </summary>
	public void RemoveFlushedHandler(PageEntryListHandler value)
	{
		PageEntryListHandler x = this.stateChanged;
		PageEntryListHandler value2;
		do
		{
			value2 = x;
			PageEntryListHandler value3 = (PageEntryListHandler)Delegate.Remove(value2, value);
			x = Interlocked.CompareExchange(ref this.stateChanged, value3, value2);
		}
		while (x != value2);
	}

	public void AddStartedHandler(RefreshAllHandler value)
	{
		RefreshAllHandler x = this.statusChanged;
		RefreshAllHandler value2;
		do
		{
			value2 = x;
			RefreshAllHandler value3 = (RefreshAllHandler)Delegate.Combine(value2, value);
			x = Interlocked.CompareExchange(ref this.statusChanged, value3, value2);
		}
		while (x != value2);
	}

	public void RemoveStartedHandler(RefreshAllHandler value)
	{
		RefreshAllHandler x = this.statusChanged;
		RefreshAllHandler value2;
		do
		{
			value2 = x;
			RefreshAllHandler value3 = (RefreshAllHandler)Delegate.Remove(value2, value);
			x = Interlocked.CompareExchange(ref this.statusChanged, value3, value2);
		}
		while (x != value2);
	}

	/// <summary>
	/// These are the listeners that Handler_PageCompleted calls.
	/// </summary>
	public void AddStoppedHandler(CancelCallback value)
	{
		CancelCallback x = this.completed;
		CancelCallback value2;
		do
		{
			value2 = x;
			CancelCallback value3 = (CancelCallback)Delegate.Combine(value2, value);
			x = Interlocked.CompareExchange(ref this.completed, value3, value2);
		}
		while (x != value2);
	}

	public void RemoveStoppedHandler(CancelCallback value)
	{
		CancelCallback x = this.completed;
		CancelCallback value2;
		do
		{
			value2 = x;
			CancelCallback value3 = (CancelCallback)Delegate.Remove(value2, value);
			x = Interlocked.CompareExchange(ref this.completed, value3, value2);
		}
		while (x != value2);
	}
}
