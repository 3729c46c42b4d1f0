using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;

/// <summary>
/// A basic tree collection for tree structures like a file system.
/// </summary>
internal class SelectionTracker : IItemList
{
    /// <summary>
    /// Gets raised when the active item has changed.
    /// </summary>
    private AddedHandler addedHandler;

    /// <summary>
    /// Gets raised when the state of the parent/children relationship has changed.
    /// </summary>
    private ExplorerChangedHandler removedItemHandler;

    /// <summary>
    /// Contains the currently active / selected item.
    /// </summary>
    private IItem activeItem;

    /// <summary>
    /// Contains all top level items.
    /// </summary>
    private readonly List<IItem> items;

    /// <summary>
    /// The <see cref="IWorkspaceBase"/> that is used to track the state of this
    /// collection and its children.
    /// </summary>
    private IWorkspaceBase workspace;

    /// <summary>
    /// Holds last argument to AddRange.
    /// </summary>
    private IItem[] selectableItems;

    /// <summary>
    /// Initializes a new instance of the <see cref="SelectionTracker"/> class.
    /// </summary>
    public SelectionTracker()
    {
        this.items = new List<IItem>();
        this.selectableItems = new IItem[0];
    }

    /// <summary>
    /// This method can be called to tell this treecollection it needs to
    /// track its changes etc.
    /// </summary>
    /// <param name="workspaceBase"></param>
    public void Load(IWorkspaceBase workspaceBase)
    {
        workspace = workspaceBase;
    }

    /// <summary>
    /// This method needs to be called when something is done to the collection
    /// that changes something in its state.
    /// </summary>
    /// <param name="item">The item that was changed.</param>
    /// <param name="kind"></param>
    public void Place(IItem item, ConnectionEventKind kind)
    {
        IItem previous = null;
        ItemChangeType changeKind;
        switch (kind)
        {
            case ConnectionEventKind.Added: // Item added
                changeKind = ItemChangeType.Added;
                {
                    // Only parentless items are tracked here; a child item still raises the Added
                    // change but leaves the top-level list untouched and reports no previous item.
                    if (item.Parent == null)
                    {
                        items.Add(item);

                        int position;
                        if (workspace.GetOptionsData().GetDbExplorerOptions().SortOrder == ServerSortOrder.Alphabetical)
                        {
                            // Sorting the whole list on every add keeps top-level items in name
                            // order; IndexOf is then needed because the new item may land
                            // anywhere, and its left neighbour is reported as "previous" so a view
                            // can insert it in the same place.
                            items.Sort(new ItemNameComparer());
                            position = items.IndexOf(item);
                        }
                        else
                        {
                            // Without name sorting the item was just appended, so it sits at the
                            // end and its left neighbour is the former last item.
                            position = items.Count - 1;
                        }
                        // Position 0 has no predecessor, so a null previous means the item is
                        // first. For example, adding "b" to ["a", "c"] sorted by name gives
                        // position 1 and previous "a".
                        previous = (position > 0 ? items[position - 1] : null);
                    }
                }

                break;
            case ConnectionEventKind.Removed: // Item removed
                {
                    // This checks Owner while the add path checks Parent, so the two paths decide
                    // top-level status from different links.
                    if (item.Owner == null)
                    {
                        // The siblings must be recorded before removal, because GetNextActive
                        // reads NextSibling and PreviousSibling to choose the new active item
                        // after the item is gone.
                        int index = items.IndexOf(item);
                        item.PreviousSibling = (index > 0 ? items[index - 1] : null);
                        item.NextSibling = ((index + 1 < items.Count) ? items[index + 1] : null);
                        items.Remove(item);
                    }

                    // GetNextActive is called after the list has shrunk, so its "items.Count == 0"
                    // test sees the count with this item already removed.
                    IItem nextActive = GetNextActive(item);
                    changeKind = ItemChangeType.Removed;
                    SetActive(nextActive);
                    break;
                }
            case ConnectionEventKind.Refreshed:
                {
                    // Collapsing a node that contains the active item moves the selection up to
                    // the collapsed node, so the active item never stays hidden inside a closed
                    // branch; otherwise the active item is kept.
                    IItem newActive = (activeItem == null || !IsAncestor(activeItem, item))
                        ? activeItem
                        : item;
                    changeKind = ItemChangeType.Unlocked;
                    SetActive(newActive);
                    break;
                }
            case ConnectionEventKind.Updated: // Item changed
                changeKind = ItemChangeType.Locked;
                break;
            default:
                // Any event kind not listed here is rejected before a change is raised, so
                // listeners never receive an unmapped kind.
                throw new ArgumentOutOfRangeException("changeType");
        }

        // Removed and Collapsed have already raised ActiveItemChanged through SetActive, so
        // listeners get that event before the change for the item itself.
        RaiseChanged(item, changeKind, previous);
    }

    /// <summary>
    /// Raises the explorer changed event for the passed <see cref="ActionContext"/>.
    /// </summary>
    /// <param name="action"></param>
    public void Insert(ActionContext action)
    {
        // There is no null check here either, so a handler must be added through
        // AddRemovedItemHandler before Insert is called.
        removedItemHandler(action);
    }

    /// <summary>
    /// This method can be called to make sure the first item in the collection
    /// is selected.
    /// </summary>
    public void Clear()
    {
        // An empty collection leaves the active item unchanged and raises nothing.
        if (items.Count != 0)
        {
            // Passing true clears the multi-selection first, so after this call only the first
            // top-level item is selected.
            SetLocked(items[0], true);
        }
    }

    /// <summary>
    /// Used to pass a collection of items that are selected together with
    /// the active item.
    /// </summary>
    /// <param name="selection"></param>
    public void AddRange(IItem[] selection)
    {
        // The array is stored as given, not copied, and it is read again on every later
        // RaiseChanged, so later changes to it by the caller show up in those events.
        selectableItems = selection;
        RaiseChanged(null, ItemChangeType.Updated);
    }

    /// <summary>
    /// Gets the items that are inside this collection.
    /// </summary>
    /// <returns></returns>
    public IEnumerable<IItem> Items()
    {
        return this.items;
    }

    /// <summary>
    /// Sets the <see cref="IItem"/> as active and raises the
    /// <see cref="AddedHandler"/>.
    /// </summary>
    /// <param name="item">The new active item.</param>
    /// <param name="deselectOthers">If older active selected items should be deselected.</param>
    public void SetLocked(IItem item, bool deselectOthers)
    {
        if (deselectOthers)
        {
            // The empty selection is raised before the new active item is set, so listeners see
            // the multi-selection cleared first and only then the active item change.
            AddRange(new IItem[0]);
            RaiseChanged(null, ItemChangeType.Cleared);
        }

        SetActive(item);
    }

    /// <summary>
    /// Gets the active item.
    /// </summary>
    /// <returns></returns>
    public IItem Current()
    {
        return this.activeItem;
    }

    /// <summary>
    /// Adds a handler for the selection changed event.
    /// </summary>
    /// <param name="handler"></param>
    public void AddAddedHandler(AddedHandler handler)
    {
        this.addedHandler += handler;
    }

    /// <summary>
    /// Removes a handler for the selection changed event.
    /// </summary>
    /// <param name="handler"></param>
    public void RemoveAddedHandler(AddedHandler handler)
    {
        this.addedHandler -= handler;
    }

    /// <summary>
    /// Adds a handler for the parent/children relationship event.
    /// </summary>
    /// <param name="handler"></param>
    public void AddRemovedItemHandler(ExplorerChangedHandler handler)
    {
        this.removedItemHandler += handler;
    }

    /// <summary>
    /// Removes a handler for the parent/children relationship event.
    /// </summary>
    /// <param name="handler"></param>
    public void RemoveRemovedItemHandler(ExplorerChangedHandler handler)
    {
        this.removedItemHandler -= handler;
    }

    /// <summary>
    /// Raises the selection changed event.
    /// </summary>
    /// <param name="item"></param>
    /// <param name="changeKind"></param>
    /// <param name="previous"></param>
    private void RaiseChanged(IItem item, ItemChangeType changeKind, IItem previous = null)
    {
        ItemCollection3 actions = new ItemCollection3();
        if (activeItem != null)
        {
            // When nothing is active, listeners get an empty action collection, not the actions of
            // some earlier item.
            actions = this.activeItem.Items;

            List<IItem> list = new List<IItem> { this.activeItem };
            IItem[] selection = this.selectableItems;
            foreach (IItem candidate in selection)
            {
                // Only leaf items with the same TypeName as the active item join a multi-target
                // action; containers, items of other types and the active item itself (already
                // first in the list) are skipped.
                if (!candidate.IsLoaded && !(candidate.ItemType != this.activeItem.ItemType) &&
                    candidate != this.activeItem)
                {
                    list.Add(candidate);
                }
            }

            // Targets are set only when at least one other item qualifies, so a single selection
            // never overwrites the targets the actions already have. For example, active "t1" plus
            // selected "t2" of the same type gives two targets.
            if (list.Count > 1)
            {
                foreach (ActionContext current in actions)
                {
                    (current as IMultiTargetAction)?.SetTargets(list.ToArray());
                }
            }
        }

        // There is no null check here, so at least one AddedHandler must be registered before any
        // change is placed, or this call throws.
        this.addedHandler(new Binding(item, changeKind, actions, previous));
    }

    /// <summary>
    /// Gives the next or previous selected item.
    /// </summary>
    /// <param name="item">The item that was removed.</param>
    /// <returns>The new active item.</returns>
    private IItem GetNextActive(IItem item)
    {
        // The selection only moves when the removed item is the active item or one of its
        // ancestors; otherwise the current active item stays.
        if (activeItem != null && (IsAncestor(activeItem, item) || item == activeItem))
        {
            // The next sibling is tried before the previous one, so removing the middle of three
            // items selects the one below it.
            if (item.NextSibling != null)
            {
                return item.NextSibling;
            }

            if (item.PreviousSibling != null)
            {
                return item.PreviousSibling;
            }

            if (items.Count == 0)
            {
                return null;
            }

            // With no sibling left, the selection falls back to the owner, which is null for a
            // top-level item.
            return item.Owner;
        }

        return activeItem;
    }

    /// <summary>
    /// Sets the new active item and raises the <see cref="AddedHandler"/> event.
    /// </summary>
    /// <param name="item">The new active item.</param>
    private void SetActive(IItem item)
    {
        // Setting the same non-null item again raises nothing, but setting null always raises,
        // even when nothing was active already.
        if (activeItem == item && item != null)
        {
            return;
        }

        activeItem = item;
        RaiseChanged(activeItem, ItemChangeType.Selected);
    }

    /// <summary>
    /// Indicates if the second item is an ancestor of the first item.
    /// </summary>
    /// <param name="item"></param>
    /// <param name="candidate"></param>
    /// <returns></returns>
    private static bool IsAncestor(IItem item, IItem candidate)
    {
        IItem parent = item.Parent;
        IItem owner = item.Owner;
        // The Parent and Owner chains are walked together, one step each per loop, so a match on
        // either chain counts as an ancestor. The loop ends only when both chains run out.
        while (parent != null || owner != null)
        {
            if (parent != null)
            {
                if (parent == candidate)
                {
                    return true;
                }

                parent = parent.Parent;
            }

            if (owner != null)
            {
                if (owner == candidate)
                {
                    return true;
                }

                owner = owner.Owner;
            }
        }

        return false;
    }
}

internal class ItemAlreadyExistsException : Exception
{
    public ItemAlreadyExistsException(IItem item) :
        base($"Item '{item.Title}' already exists in the collection.")
    {
    }
}

internal class ItemNotFoundException : Exception
{
    public ItemNotFoundException(IItem item) :
        base($"Item '{item.Title}' doesn't exist in the collection.")
    {
    }
}

internal class AboutCommand : ActionContext
{
    public AboutCommand() : base("About")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return ImageResources3.About16(); }
    }

    public override string Caption
    {
        get { return "About..."; }
    }
}

internal class CompareEditionsCommand : ActionContext
{
    public CompareEditionsCommand() : base("CompareEditions")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override bool IsPrimary
    {
        get { return false; }
    }

    public override Image Icon
    {
        get { return null; }
    }

    public override string Caption
    {
        get { return "Reasons to use Professional Version"; }
    }
}

internal class CheckUpdateCommand : ActionContext
{
    public CheckUpdateCommand() : base("CheckUpdate")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override bool IsPrimary
    {
        get { return false; }
    }

    public override Image Icon
    {
        get { return null; }
    }

    public override string Caption
    {
        get { return "Check for Updates..."; }
    }
}

internal class HelpCommand : ActionContext
{
    public HelpCommand() : base("Help")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return ImageResources3.Help(); }
    }

    public override bool IsPrimary
    {
        get { return true; }
    }

    public override string Caption
    {
        get { return "View Help"; }
    }
}

internal class ImportSqlDatabaseCommand : ActionContext
{
    public ImportSqlDatabaseCommand() : base("ImportSqlDatabase")
    {
    }

    public override bool IsAvailable(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return ImageResources3.ImportSqlDatabase(); }
    }

    public sealed override string Caption
    {
        get { return "Import Data from External Database..."; }
    }
}

internal class RenewMaintenanceCommand : ActionContext
{
    public RenewMaintenanceCommand() : base("RenewMaintenance")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override bool IsPrimary
    {
        get { return false; }
    }

    public override Image Icon
    {
        get { return null; }
    }

    public override string Caption
    {
        get { return "Renew Maintenance"; }
    }
}

internal class ScriptToClipboardCommand : ActionContext
{
    private readonly string script;

    public ScriptToClipboardCommand(string scriptText) : base("ItemScriptToClipboard")
    {
        this.script = scriptText;
    }

    public string Script()
    {
        return this.script;
    }

    public override string Caption
    {
        get { return "Clipboard"; }
    }

    public override Image Icon
    {
        get { return ImageResources3.Clipboard(); }
    }
}

internal class ScriptAsGroup : ActionGroup
{
    public ScriptAsGroup(IEnumerable<ActionContext> actions) : base("ItemScriptAs", actions)
    {
    }

    public override Image Icon
    {
        get { return ImageResources3.ScriptAs(); }
    }

    public override string Caption
    {
        get { return "Generate Command"; }
    }
}

internal class Test2Command : ActionContext
{
    public Test2Command() : base("Test2")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return null; }
    }

    public override string Caption
    {
        get { return "Test2"; }
    }

    public override bool IsPrimary
    {
        get { return false; }
    }
}

internal class EnterLicenseKeyCommand : ActionContext
{
    public EnterLicenseKeyCommand() : base("EnterLicenseKey")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override bool IsPrimary
    {
        get { return false; }
    }

    public override Image Icon
    {
        get { return null; }
    }

    public override string Caption
    {
        get { return "Enter License Code..."; }
    }
}

internal class ExitCommand : ActionContext
{
    public ExitCommand() : base("exit")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return ImageResources3.Door(); }
    }

    public override bool IsPrimary
    {
        get { return false; }
    }

    public override string Caption
    {
        get { return "Exit"; }
    }
}

internal class HomePageCommand : ActionContext
{
    private readonly string appName;

    public HomePageCommand(string applicationName) : base("HomePage")
    {
        if (applicationName == null)
        {
            // A null name is rejected here because the caption appends it to " Home Page".
            throw new ArgumentNullException("appName");
        }

        this.appName = applicationName;
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return ImageResources3.World(); }
    }

    public override bool IsPrimary
    {
        get { return false; }
    }

    public override string Caption
    {
        get { return this.appName + " Home Page"; }
    }
}

internal abstract class ItemActionCommand : ActionContext
{
    private string itemName;

    private string itemType;

    protected ItemActionCommand(string name, string targetName, string targetType) : base(name)
    {
        this.SetItemName(targetName);
        // A non-empty type is title-cased for captions, while an empty type stays empty so the
        // captions fall back to their generic text. A null type would reach ToTitleCase.
        this.SetItemType((!(targetType != string.Empty)) ? string.Empty : StringHelper.ToTitleCase(targetType));
    }

    protected string ItemName()
    {
        return this.itemName;
    }

    private void SetItemName(string value)
    {
        this.itemName = value;
    }

    protected string ItemType()
    {
        return this.itemType;
    }

    private void SetItemType(string value)
    {
        this.itemType = value;
    }
}

internal class OpenItemCommand : ItemActionCommand
{
    public OpenItemCommand(string targetName, string targetType) : base("open", targetName, targetType)
    {
    }

    public override Image Icon
    {
        get { return null; }
    }

    public override string Caption
    {
        get
        {
            // The specific caption needs both a name and a type; if either is empty, the generic
            // text is used.
            if (!(this.ItemName() == string.Empty) && !(this.ItemType() == string.Empty))
            {
                return string.Format("Open '{0}' {1}...", this.ItemName(), this.ItemType());
            }

            return "Open Item...";
        }
    }

    public override ActionStyle Style
    {
        get { return ActionStyle.Default; }
    }
}

internal class DeleteItemCommand : ItemActionCommand
{
    public DeleteItemCommand(string targetName, string targetType) : base("deleteitem", targetName, targetType)
    {
    }

    public override Image Icon
    {
        get { return ImageResources3.Delete(); }
    }

    public override string Caption
    {
        get
        {
            if (!(ItemName() == string.Empty) && !(ItemType() == string.Empty))
            {
                return string.Format("Delete '{0}' {1}", ItemName(), ItemType());
            }

            return "Delete Item...";
        }
    }
}

internal class DisconnectCommand : ActionContext
{
    public DisconnectCommand() : base("disconnect")
    {
    }

    public override Image Icon
    {
        get { return ImageResources3.Disconnect(); }
    }

    public override string Caption
    {
        get { return "Disconnect"; }
    }
}

internal class EditItemCommand : ItemActionCommand
{
    public EditItemCommand(string targetName, string targetType) : base("edititem", targetName, targetType)
    {
    }

    public override Image Icon
    {
        get { return ImageResources3.Pencil(); }
    }

    public override string Caption
    {
        get
        {
            if (!(ItemName() == string.Empty) && !(ItemType() == string.Empty))
            {
                return string.Format("Open '{0}' {1}", ItemName(), ItemType());
            }

            return "Open Item...";
        }
    }
}

internal class NewItemCommand : ActionContext
{
    private readonly string itemKind;

    public NewItemCommand(string kind) : base("newitem")
    {
        this.itemKind = kind;
    }

    public override Image Icon
    {
        get { return ImageResources3.Add(); }
    }

    public override string Caption
    {
        get
        {
            if (!(this.itemKind == string.Empty))
            {
                return string.Format("Create New {0}...", this.itemKind);
            }

            return "Create New...";
        }
    }
}

internal class OptionsCommand : ActionContext
{
    public OptionsCommand() : base("Options")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return ImageResources3.Options2(); }
    }

    public override string Caption
    {
        get { return "Options..."; }
    }
}

internal class PurchaseCommand : ActionContext
{
    public PurchaseCommand() : base("Purchase")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override bool IsPrimary
    {
        get { return false; }
    }

    public override Image Icon
    {
        get { return null; }
    }

    public override string Caption
    {
        get { return "Purchase Now!"; }
    }
}

internal class RefreshCommand : ActionContext
{
    public RefreshCommand() : base("refresh")
    {
    }

    public override Image Icon
    {
        get { return ImageResources3.ArrowRefresh(); }
    }

    public override string Caption
    {
        get { return "Refresh"; }
    }
}

internal class ConnectCommand : ActionContext
{
    public ConnectCommand() : base("connect")
    {
    }

    public override Image Icon
    {
        get { return ImageResources3.Connect(); }
    }

    public override string Caption
    {
        get { return "Connect"; }
    }
}

internal class StartPageCommand : ActionContext
{
    public StartPageCommand() : base("StartPage")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return ImageResources3.StartPage(); }
    }

    public override string Caption
    {
        get { return "Start Page"; }
    }
}

internal class TechnicalSupportCommand : ActionContext
{
    public TechnicalSupportCommand() : base("TechnicalSupport")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return ImageResources3.EmailGo(); }
    }

    public override bool IsPrimary
    {
        get { return false; }
    }

    public override string Caption
    {
        get { return "Technical Support"; }
    }
}

internal class TestCommand : ActionContext
{
    public TestCommand() : base("Test")
    {
    }

    public override bool CanExecute(IItem item)
    {
        return true;
    }

    public override Image Icon
    {
        get { return null; }
    }

    public override string Caption
    {
        get { return "Test"; }
    }

    public override bool IsPrimary
    {
        get { return false; }
    }
}

internal class ToolsGroup : ActionGroup
{
    internal ToolsGroup(IEnumerable<ActionContext> actions) : base("Tools", actions)
    {
    }

    internal ToolsGroup(ActionContext[] actions) : base("Tools", actions)
    {
    }
}

/// <summary>
/// A generic collection that provides several name based methods.
/// </summary>
/// <typeparam name="T"></typeparam>
[DefaultMember("Item")]
public partial class ItemCollection2<T> : IEnumerable, IEnumerable<T> where T : class, IItem
{
    private readonly List<T> items;

    public ItemCollection2()
    {
        this.items = new List<T>();
    }

    /// <summary>
    /// Gets the enumerator.
    /// </summary>
    /// <returns></returns>
    public IEnumerator<T> GetEnumerator()
    {
        return this.items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.items.GetEnumerator();
    }

    /// <summary>
    /// Adds a new item to the collection.
    /// </summary>
    /// <param name="item"></param>
    public void Add(T item)
    {
        this.items.Add(item);
    }

    /// <summary>
    /// Adds multiple items to the collection.
    /// </summary>
    /// <param name="source">The items to add.</param>
    public void AddRange(IEnumerable<T> source)
    {
        foreach (T current in source)
        {
            this.Add(current);
        }
    }

    /// <summary>
    /// Removes the passed instance from the underlying collection.
    /// </summary>
    /// <param name="item"></param>
    public void Remove(T item)
    {
        this.items.Remove(item);
    }

    /// <summary>
    /// Removes an item from the collection based on the specified index.
    /// </summary>
    /// <param name="index">The index of the item to remove.</param>
    public void RemoveAt(int index)
    {
        // The item at the index is removed by value, so if the same instance appears earlier in
        // the list, that earlier copy is the one removed.
        T t = this.items[index];
        this.Remove(t);
    }

    /// <summary>
    /// Clears the collection by removing all items.
    /// </summary>
    public void Clear()
    {
        this.items.Clear();
    }

    /// <summary>
    /// Gets an item from the collection that matches the specified name.
    /// </summary>
    /// <param name="name">The name of the object to find.</param>
    /// <returns>
    /// The object that is found; or <c>null</c> if the object was not found.
    /// </returns>
    public T FindByName(string name)
    {
        // Names are compared with ordinal, case-sensitive equality, and the first match wins if
        // the same name appears more than once.
        return this.items.Find((T item) => item.Title == name);
    }

    /// <summary>
    /// Finds the index of the passed item.
    /// </summary>
    /// <param name="item">The item to locate.</param>
    /// <returns>The index of the item; or <c>-1</c> if not found.</returns>
    public int IndexOf(T item)
    {
        return this.items.IndexOf(item);
    }

    /// <summary>
    /// This method is used to find the next available name that is not taken yet.
    /// </summary>
    /// <param name="name">The name to start searching at.</param>
    /// <returns>The output format will be [name][number]e.g. "Item" or "Item1"</returns>
    public string MakeUniqueName(string name, bool startWithNumber)
    {
        // When startWithNumber is false, the bare name is tried first and numbering then starts at
        // 1. For example, with "Item" and "Item1" taken, the result is "Item2". When it is true,
        // "Item1" is the first name tried.
        int num = startWithNumber ? 1 : 0;
        string text = startWithNumber ? "1" : string.Empty;
        while (this.FindByName(name + text) != null)
        {
            num++;
            // The invariant culture keeps the digits the same whatever the user's locale is.
            text = num.ToString(CultureInfo.InvariantCulture);
        }

        return name + text;
    }

    /// <summary>
    /// Migrates the instances contained in this collection to the data found
    /// in the passed tree <paramref name="source"/>.
    /// </summary>
    /// <param name="source">
    /// The tree that represents the desired collection.
    /// </param>
    /// <param name="root">
    /// The root node of this collection.
    /// </param>
    /// <param name="factory">
    /// A method that can create instances of <typeparamref name="T"/>.
    /// </param>
    /// <typeparam name="U"></typeparam>
    /// <returns>A log of migrated items</returns>
    public ICollection<ItemSetting> Synchronize<U>(List<U> source, IItem root, ItemFactory<T, U> factory) where U : EntityBase
    {
        List<ItemSetting> list = new List<ItemSetting>();
        foreach (U current in source)
        {
            T t = this.FindByName(current.GetName());
            if (t == null)
            {
                // A newly created item is logged but never added to this collection here, so
                // adding it is left to the factory or the caller.
                t = factory(current);
                list.Add(new ItemSetting(t, ItemMode.Added));
            }
            else if (!t.GetScriptObject().IsEqualTo(current))
            {
                // An existing item keeps its identity and only its entity data is copied over, so
                // references held elsewhere stay valid.
                t.GetScriptObject().CopyFrom(current);
                list.Add(new ItemSetting(t, ItemMode.Updated));
            }
        }

        // The loop runs backwards so that RemoveAt does not shift the items still waiting to be
        // checked.
        int index = this.Count() - 1;
        while (index >= 0)
        {
            // Items are matched to source entities by name only, so a renamed entity shows up as
            // one removal plus one addition.
            if (source.Find((U entity) => entity.GetName() == this.ItemAt(index).Title) == null)
            {
                list.Add(new ItemSetting(this.ItemAt(index), ItemMode.Removed));
                // The child is detached from the root before it leaves this collection, while
                // ItemAt(index) still returns it.
                root.RemoveChild(this.ItemAt(index));
                this.RemoveAt(index);
            }

            int num = index;
            index = num - 1;
        }

        return list;
    }

    /// <summary>
    /// Gets all the names of the items in this collection.
    /// </summary>
    /// <returns></returns>
    public IEnumerable<string> Names()
    {
        return from item in this.items
            select item.Title;
    }

    /// <summary>
    /// Gets the amount of items in the collection.
    /// </summary>
    /// <returns></returns>
    public int Count()
    {
        return this.items.Count;
    }

    /// <summary>
    /// Returns the object at the specific index.
    /// </summary>
    /// <param name="index">The index of the item to retrieve.</param>
    /// <returns></returns>
    public T ItemAt(int index)
    {
        return this.items[index];
    }
}

/// <summary>
/// A basic list that will contain strongly typed <see cref="IStyledControl"/>
/// workspaces.
/// </summary>
internal class WorkspaceManager : IHierarchyNode
{
    /// <summary>
    /// Occurs when the current workspace changes.
    /// </summary>
    private OpenedHandler openedHandler;

    /// <summary>
    /// Occurs when any list that contains <see cref="ConnectionDescriptor"/> objects
    /// changes.
    /// </summary>
    private SyncedHandler syncedHandler;

    /// <summary>
    /// A set that tracks the available workspaces.
    /// </summary>
    private readonly List<IStyledControl> workspaces;

    /// <summary>
    /// Contains the current workspace.
    /// </summary>
    private IStyledControl currentWorkspace;

    /// <summary>
    /// Used to convert a hierarchical list of objects' states into
    /// something that can be stored easily.
    /// </summary>
    private readonly ChangeNotifier notifier;

    /// <summary>
    /// The maximum amount of screens to keep track of.
    /// </summary>
    private const int MaxRecent = 15;

    /// <summary>
    /// Contains the last applications that were executed.
    /// </summary>
    private readonly List<ConnectionDescriptor> recent;

    /// <summary>
    /// The static instance of this type.
    /// </summary>
    private static WorkspaceManager instance;

    /// <summary>
    /// Initializes a new instance of the <see cref="WorkspaceManager"/> class.
    /// </summary>
    public WorkspaceManager()
    {
        // Each construction replaces the static instance, so the last WorkspaceManager created is
        // the one held there.
        instance = this;
        this.workspaces = new List<IStyledControl>();
        this.recent = new List<ConnectionDescriptor>();
        this.notifier = new ChangeNotifier(CloseOthers);
    }

    /// <summary>
    /// Adds a new workspace to this tracker.
    /// </summary>
    /// <param name="workspace">The workspace to add.</param>
    public void Attach(IStyledControl workspace)
    {
        this.workspaces.Add(workspace);
        workspace.AddExecuted(OnWorkspaceExecuted);
    }

    /// <summary>
    /// Removes a workspace from the tracker.
    /// </summary>
    /// <param name="workspace"></param>
    public void Detach(IStyledControl workspace)
    {
        // A workspace that is not tracked gives -1 here, and if it was current, SetParent(null)
        // then clears the current workspace.
        int num = this.workspaces.IndexOf(workspace);
        this.workspaces.Remove(workspace);
        if (workspace == currentWorkspace)
        {
            // The closed workspace's neighbour at the same index becomes current. When it was
            // last, the new last one is chosen instead, and when none are left the current
            // workspace becomes null.
            if (num >= this.workspaces.Count)
            {
                num = ((this.workspaces.Count == 0) ? -1 : (this.workspaces.Count - 1));
            }

            this.SetParent((num != -1) ? this.workspaces[num] : null);
        }
    }

    /// <summary>
    /// Moves to the previous workspace.
    /// </summary>
    public void Open()
    {
        // With fewer than two workspaces, or none current, there is nothing to switch to, and no
        // event is raised.
        if (this.currentWorkspace != null && this.workspaces.Count >= 2)
        {
            int index = this.workspaces.IndexOf(this.currentWorkspace);
            if (index == -1)
            {
                return;
            }

            // Stepping back from the first workspace wraps around to the last.
            if (index <= 0)
            {
                index = this.workspaces.Count - 1;
            }
            else
            {
                index--;
            }

            this.SetParent(this.workspaces[index]);
        }
    }

    /// <summary>
    /// Moves to the next workspace.
    /// </summary>
    public void Close()
    {
        if (this.currentWorkspace != null && this.workspaces.Count >= 2)
        {
            int index = this.workspaces.IndexOf(this.currentWorkspace);
            if (index == -1)
            {
                return;
            }

            // Stepping forward from the last workspace wraps around to the first.
            if (index >= this.workspaces.Count - 1)
            {
                index = 0;
            }
            else
            {
                index++;
            }

            this.SetParent(this.workspaces[index]);
        }
    }

    /// <summary>
    /// This method will close all workspaces.
    /// </summary>
    public void Flush()
    {
        // The loop runs backwards because Execute may detach the workspace and shrink this list
        // while it is being walked.
        for (int i = this.workspaces.Count - 1; i >= 0; i--)
        {
            this.workspaces[i].Execute();
        }
    }

    /// <summary>
    /// Closes the passed <see cref="IStyledControl"/>.
    /// </summary>
    /// <param name="workspace">The workspace to close.</param>
    public void Remove(IStyledControl workspace)
    {
        workspace.Execute();
    }

    /// <summary>
    /// Removes the passed application from the application history.
    /// </summary>
    /// <param name="descriptor">The application to remove.</param>
    public void Register(ConnectionDescriptor descriptor)
    {
        ConnectionDescriptor match = this.recent.Find(delegate(ConnectionDescriptor candidate)
        {
            return candidate.IsSameAs(descriptor);
        });
        // Removing null when nothing matches has no effect, but listeners are still notified.
        this.recent.Remove(match);
        this.syncedHandler?.Invoke();
    }

    /// <summary>
    /// Sets some properties for the lastly selected screen.
    /// </summary>
    /// <param name="workspace">The screen to set all properties for.</param>
    private void OnWorkspaceExecuted(IStyledControl workspace)
    {
        // The handler unsubscribes itself, so each workspace adds to the recent list at most once
        // per Attach.
        workspace.RemoveExecuted(OnWorkspaceExecuted);
        ConnectionDescriptor descriptor = workspace.GetContext();
        if (descriptor == null)
        {
            return;
        }

        ConnectionDescriptor value = this.recent.Find(delegate(ConnectionDescriptor candidate)
        {
            return candidate.IsSameAs(descriptor);
        });
        if (value != null)
        {
            this.recent.Remove(value);
        }

        // The newest connection goes to the front after any earlier equal entry is taken out, so
        // there are never duplicates and the most recent comes first.
        this.recent.Insert(0, descriptor);
        // Trimming from the end drops the oldest entries. The literal 15 matches MaxRecent, and
        // the two must be changed together.
        while (this.recent.Count > 15)
        {
            this.recent.RemoveAt(this.recent.Count - 1);
        }

        this.syncedHandler?.Invoke();
    }

    /// <summary>
    /// This method will close all workspaces except the current one.
    /// </summary>
    private void CloseOthers()
    {
        // The loop runs backwards for the same reason: closing a workspace may remove it from the
        // list during the walk.
        for (int i = this.workspaces.Count - 1; i >= 0; i--)
        {
            if (this.workspaces[i] != this.currentWorkspace)
            {
                this.workspaces[i].Execute();
            }
        }
    }

    /// <summary>
    /// Gets the <see cref="ChangeNotifier"/> that can be used to
    /// serialize and deserialize the state of the tracked
    /// workspaces.
    /// </summary>
    /// <returns></returns>
    public ChangeNotifier Descriptor()
    {
        return this.notifier;
    }

    /// <summary>
    /// Gets the current workspace.
    /// </summary>
    /// <returns></returns>
    public IStyledControl Parent()
    {
        return this.currentWorkspace;
    }

    /// <summary>
    /// Sets the current workspace.
    /// </summary>
    /// <param name="workspace"></param>
    public void SetParent(IStyledControl workspace)
    {
        this.currentWorkspace = workspace;
        this.openedHandler?.Invoke();
    }

    /// <summary>
    /// Gets all workspaces that are currently managed by this tracker.
    /// </summary>
    /// <returns></returns>
    public IStyledControl[] Children()
    {
        return this.workspaces.ToArray();
    }

    /// <summary>
    /// Gets the list of recently opened applications.
    /// </summary>
    /// <returns></returns>
    public ConnectionDescriptor[] Registrations()
    {
        return this.recent.ToArray();
    }

    /// <summary>
    /// Sets the (serialized) list of recently used applications.
    /// </summary>
    /// <param name="descriptors"></param>
    public void SetRegistrations(ConnectionDescriptor[] descriptors)
    {
        // A restored list is taken as given, without trimming or removing duplicates, and no
        // listener is notified.
        this.recent.Clear();
        this.recent.AddRange(descriptors);
    }

    /// <summary>
    /// Adds a handler that runs when the current workspace changes.
    /// </summary>
    /// <param name="handler"></param>
    public void AddOpenedHandler(OpenedHandler handler)
    {
        this.openedHandler += handler;
    }

    /// <summary>
    /// Removes a handler that runs when the current workspace changes.
    /// </summary>
    /// <param name="handler"></param>
    public void RemoveOpenedHandler(OpenedHandler handler)
    {
        this.openedHandler -= handler;
    }

    /// <summary>
    /// Adds a handler that runs when the list of recent applications changes.
    /// </summary>
    /// <param name="handler"></param>
    public void AddSyncedHandler(SyncedHandler handler)
    {
        this.syncedHandler += handler;
    }

    /// <summary>
    /// Removes a handler that runs when the list of recent applications changes.
    /// </summary>
    /// <param name="handler"></param>
    public void RemoveSyncedHandler(SyncedHandler handler)
    {
        this.syncedHandler -= handler;
    }
}

internal class SelectionEntry
{
    private EntryKind kind;

    private IStyledControl item;

    public SelectionEntry(EntryKind entryKind, IStyledControl control)
    {
        this.SetKind(entryKind);
        this.SetItem(control);
    }

    public EntryKind GetKind()
    {
        return this.kind;
    }

    private void SetKind(EntryKind value)
    {
        this.kind = value;
    }

    public IStyledControl GetItem()
    {
        return this.item;
    }

    private void SetItem(IStyledControl value)
    {
        this.item = value;
    }
}
