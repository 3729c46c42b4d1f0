/*
 * Base for tree nodes: it keeps an ordered list of child items, a selection flag, and a title that
 * refreshable subclasses recompute in the background. When a child is removed, the child records
 * the node it left and its neighbours at that moment in Owner, NextSibling and PreviousSibling;
 * Clear resets those to null. The items collection is rebuilt through GetItems on every access, so
 * GetItemState and DefaultItem always work on a fresh set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

internal abstract class ExplorerNode : IItem
{
	private readonly object syncRoot = new object();
	/// <summary>
	/// Minimum gap between background title refreshes: 30 seconds.
	/// </summary>
	private readonly TimeSpan titleRefreshInterval = new TimeSpan(0, 0, 30);
	private IItem formerParent;
	private IItem formerNext;
	private IItem formerPrevious;
	private string itemType;
	private bool isSelected;
	private IItem parent;
	private readonly LinkedList<IItem> children;
	private string cachedTitle;
	private DateTime lastTitleRefresh;
	protected ExplorerNode(string itemType)
	{
		if (itemType == null)
		{
			throw new ArgumentNullException("itemType");
		}
		this.SetItemType(itemType);
		this.children = new LinkedList<IItem>();
		// MinValue makes sure the first GetTitle call on a refreshable node starts a refresh.
		this.lastTitleRefresh = DateTime.MinValue;
	}
	public void AddChild(IItem child)
	{
		// Find uses the items' equality, so adding an item that is already present throws instead
		// of linking it twice.
		if (this.children.Find(child) != null)
		{
			throw new ItemAlreadyExistsException(child);
		}
		this.children.AddLast(child);
		child.Parent = this;
	}
	public void RemoveChild(IItem child)
	{
		LinkedListNode<IItem> linkedListNode = this.children.Find(child);
		if (linkedListNode == null)
		{
			throw new ItemNotFoundException(child);
		}
		// Neighbours are read from the list node before Remove, which detaches it from its
		// siblings.
		child.Owner = this;
		child.NextSibling = ((linkedListNode.Next != null) ? linkedListNode.Next.Value : null);
		child.PreviousSibling = ((linkedListNode.Previous != null) ? linkedListNode.Previous.Value : null);
		child.Parent = null;
		this.children.Remove(linkedListNode);
	}
	public void Clear()
	{
		while (this.children.First != null)
		{
			IItem value = this.children.First.Value;
			value.Owner = null;
			value.NextSibling = null;
			value.PreviousSibling = null;
			value.Parent = null;
			this.children.RemoveFirst();
		}
	}
	public virtual MessageInfo GetItemState(ActionContext actionContext)
	{
		MessageInfo state = new MessageInfo();
		// Items rebuilds the collection, so this lookup runs against a new set on each call.
		ActionContext found = this.Items.FindByName(actionContext.Name, true);
		if (found != null)
		{
			state.SetMessage(found.Caption);
			state.SetHighlighted(true);
		}
		else
		{
			state.SetMessage(string.Empty);
			state.SetHighlighted(false);
		}
		return state;
	}
	public string GetTitle()
	{
		if (this.IsRefreshable())
		{
			// A refresh started at t=0 s blocks further refreshes until t=30 s, and the first call
			// after that starts another one; the caller never waits for ComputeTitle.
			if (DateTime.Now - this.lastTitleRefresh > this.titleRefreshInterval)
			{
				this.lastTitleRefresh = DateTime.Now;
				Task.Factory.StartNew(new Action(this.RefreshTitle));
			}
			object obj = this.syncRoot;
			lock (obj)
			{
				// Until the background refresh finishes, the first call returns Title as a
				// placeholder.
				if (this.cachedTitle == null)
				{
					this.cachedTitle = this.Title;
				}
				return this.cachedTitle;
			}
		}
		// Non-refreshable nodes compute the title synchronously on every call.
		return this.ComputeTitle();
	}
	public virtual string GetDefaultTitle()
	{
		return this.Title;
	}
	public virtual string GetScriptFor(string scriptName)
	{
		return string.Empty;
	}
	public int ChildCount
	{
		get
		{
			return this.children.Count;
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	protected virtual bool IsRefreshable()
	{
		return false;
	}
	protected virtual string ComputeTitle()
	{
		return this.Title;
	}
	public virtual bool IsVisible
	{
		get
		{
			return true;
		}
	}
	public virtual bool IsLoaded
	{
		get
		{
			return false;
		}
	}
	public abstract EntityBase GetScriptObject();
	protected abstract ItemCollection3 GetItems();
	public IEnumerable<IItem> Children
	{
		get
		{
			return this.children;
		}
	}
	public IItem Parent
	{
		get
		{
			return this.parent;
		}
		set
		{
			this.parent = value;
		}
	}
	public IItem Owner
	{
		get
		{
			return this.formerParent;
		}
		set
		{
			this.formerParent = value;
		}
	}
	public IItem NextSibling
	{
		get
		{
			return this.formerNext;
		}
		set
		{
			this.formerNext = value;
		}
	}
	public IItem PreviousSibling
	{
		get
		{
			return this.formerPrevious;
		}
		set
		{
			this.formerPrevious = value;
		}
	}
	public abstract string Title
	{
		get;
	}
	public abstract Image Icon
	{
		get;
	}
	public string ItemType
	{
		get
		{
			return this.itemType;
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	private void SetItemType(string itemType)
	{
		this.itemType = itemType;
	}
	public virtual Color? HighlightColor
	{
		get
		{
			return null;
		}
	}
	public bool IsSelected
	{
		get
		{
			return this.isSelected;
		}
		set
		{
			this.isSelected = value;
		}
	}
	public ItemCollection3 Items
	{
		get
		{
			return this.GetItems();
		}
	}
	public ActionContext DefaultItem
	{
		get
		{
			// Returns null when no built item is marked as default.
			return this.GetItems().FirstOrDefault((ActionContext item) => item.IsDefault);
		}
	}
	private void RefreshTitle()
	{
		try
		{
			string title = this.ComputeTitle();
			object obj = this.syncRoot;
			lock (obj)
			{
				this.cachedTitle = title;
			}
		}
		catch (Exception ex)
		{
			object obj2 = this.syncRoot;
			lock (obj2)
			{
				// A failed refresh shows the exception message as the title until the next refresh
				// replaces it.
				this.cachedTitle = ex.Message;
			}
		}
	}
}
