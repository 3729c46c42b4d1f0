/*
 * Base for presenters that take a settings object of type T from a stack, hand it to a subclass to
 * build the item model, and push it back on save. TryLoad must run before Save, Initialize or any
 * subclass code that reads the options, because the field stays unset until then. Change
 * notifications go through the stateChanged delegate, whose first subscriber, added in the
 * constructor, is the item model's Place method, so every Notify call reaches the model. Actions
 * are routed by name through the container to IActionHandler implementations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

internal abstract class OptionsPresenterBase<T> : IWorkspaceBase where T : OptionsBase
{
	private readonly IItemList itemList;

	private readonly IStack<T> optionsStack;

	private readonly IDiContainer diContainer;

	private T options;

	private ConnectionChangedHandler stateChanged;

	private RefreshRequestedHandler refreshRequested;

	/// <summary>
	/// Holds the most recently constructed presenter.
	/// </summary>
	private static OptionsPresenterBase<T> instance;

	public OptionsBase GetOptionsData()
	{
		return this.options;
	}

	protected IDiContainer GetContainer()
	{
		return this.diContainer;
	}

	protected IItemList GetModel()
	{
		return this.itemList;
	}

	protected OptionsPresenterBase(IItemList dbExplorerTreeModel, IStack<T> optionsManager, IDiContainer container)
	{
		if (dbExplorerTreeModel == null)
		{
			throw new ArgumentNullException("dbExplorerTreeModel");
		}
		if (optionsManager == null)
		{
			throw new ArgumentNullException("optionsManager");
		}
		if (container == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		itemList = dbExplorerTreeModel;
		optionsStack = optionsManager;
		diContainer = container;
		// itemList.Load(this) runs inside this base constructor, before a derived constructor body
		// has assigned its own fields.
		OptionsPresenterBase<T>.instance = this;
		this.AddStateChanged(new ConnectionChangedHandler(GetModel().Place));
		// The model's removed-item events are routed to ExecuteAction, which dispatches against
		// the model's current item.
		dbExplorerTreeModel.AddRemovedItemHandler(new ExplorerChangedHandler(this.ExecuteAction));
		itemList.Load(this);
	}

	public void AddStateChanged(ConnectionChangedHandler handler)
	{
		ConnectionChangedHandler current = stateChanged;
		ConnectionChangedHandler previous;
		// This is a lock-free subscribe: it combines the handler with a snapshot and retries if
		// another thread replaced the delegate in between.
		do
		{
			previous = current;
			ConnectionChangedHandler value = (ConnectionChangedHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<ConnectionChangedHandler>(ref this.stateChanged, value, previous);
		}
		while (current != previous);
	}

	public void RemoveStateChanged(ConnectionChangedHandler handler)
	{
		ConnectionChangedHandler current = stateChanged;
		ConnectionChangedHandler previous;
		do
		{
			// This uses the same retry loop as AddStateChanged, but removes the handler instead of
			// combining it.
			previous = current;
			ConnectionChangedHandler value = (ConnectionChangedHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<ConnectionChangedHandler>(ref this.stateChanged, value, previous);
		}
		while (current != previous);
	}

	public void AddRefreshRequested(RefreshRequestedHandler handler)
	{
		RefreshRequestedHandler current = refreshRequested;
		RefreshRequestedHandler previous;
		do
		{
			previous = current;
			RefreshRequestedHandler value = (RefreshRequestedHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<RefreshRequestedHandler>(ref this.refreshRequested, value, previous);
		}
		while (current != previous);
	}

	public void RemoveRefreshRequested(RefreshRequestedHandler handler)
	{
		RefreshRequestedHandler current = this.refreshRequested;
		RefreshRequestedHandler previous;
		do
		{
			previous = current;
			RefreshRequestedHandler value = (RefreshRequestedHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<RefreshRequestedHandler>(ref this.refreshRequested, value, previous);
		}
		while (current != previous);
	}

	public void ApplyChanges(IEnumerable<ItemSetting> changes)
	{
		// Each mode maps one-to-one to an event kind. An unknown mode throws after the earlier
		// changes have already been notified.
		foreach (ItemSetting current in changes)
		{
			switch (current.Mode())
			{
			case ItemMode.Added:
				Notify(current.Item(), ConnectionEventKind.Added);
				break;
			case ItemMode.Removed:
				Notify(current.Item(), ConnectionEventKind.Removed);
				break;
			case ItemMode.Updated:
				Notify(current.Item(), ConnectionEventKind.Updated);
				break;
			case ItemMode.Refreshed:
				Notify(current.Item(), ConnectionEventKind.Refreshed);
				break;
			default:
				throw new ArgumentOutOfRangeException();
			}
		}
	}

	public void ApplyChange(ItemSetting change)
	{
		ApplyChanges(new ItemSetting[]
		{
			change
		});
	}

	public void ExecuteAction(ActionContext context)
	{
		DispatchAction(this.itemList.Current(), context);
	}

	public bool TryLoad()
	{
		try
		{
			// If Current() throws ConfigLoadException, the error is logged, and the load either
			// stops or falls back to Previous().
			options = optionsStack.Current();
		}
		catch (ConfigLoadException ex)
		{
			GetContainer().Resolve<IErrorLogger>().LogEntry(ex.Message, ex.GetBaseException().StackTrace);
			// Without that lookup entry, the method returns false and LoadOptions is never called.
			if (!GetContainer().Resolve<ISettingLookup>().Contains("Do you wish to start with empty options?"))
			{
				return false;
			}
			options = optionsStack.Previous();
		}
		return LoadOptions(options);
	}

	public void Save()
	{
		// The subclass copies the live state into the options before the object is pushed onto the
		// stack.
		SaveOptions(options);
		optionsStack.Push(options);
	}

	public virtual void Initialize()
	{
		if (options.GetShowStartPage())
		{
			this.ExecuteAction(new StartPageCommand());
		}
	}

	public void ChangeSearchText(string text)
	{
		// The text is stored in the options before the refresh subscribers are invoked.
		GetOptionsData().SetLicenseKey(text);
		if (refreshRequested != null)
		{
			refreshRequested();
		}
	}

	public void DispatchAction(IItem item, ActionContext context)
	{
		// The handler is resolved by the context's name, so each action needs an IActionHandler
		// registered under that name.
		diContainer.ResolveNamed<IActionHandler>(context.Name).Handle(item, context);
	}

	protected void Notify(IItem item, ConnectionEventKind kind)
	{
		if (this.stateChanged != null)
		{
			this.stateChanged(item, kind);
		}
	}

	protected abstract bool LoadOptions(T value);

	protected abstract void SaveOptions(T value);
}
