/*
 * Keeps a named list of page readers in step with a stored model and announces each list change
 * through one change event. The constructor wires that event to the document editor's
 * UpdateDocument, so every Notify reaches the editor, and it registers RaiseEvent as the editor's
 * close handler. HasChanges loads _model, and LoadFrom and SaveTo convert between the model's text
 * values and the list. Until HasChanges has run, SetName, RequestRefresh and a save with no
 * selected copy use a null model. Adding, renaming, removing and assigning sources check names
 * against the list and throw plain Exceptions on conflicts.
 */
#nullable disable
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

internal abstract partial class ModelBinding2<T0> : INodeView, ISchemaProvider where T0 : TrialStateBase
{
    private readonly NamedItemCollection2<IPageReader> _items;
    private readonly IConverterRegistry _registry;
    private readonly IDocumentCollectionEditor _context;
    private EntryCallback _changed;
    private CloseHandler _stateChanged;
    private readonly IDocumentTree _tree;
    private readonly IEntryStore<T0> _store;
    private T0 _model;
    /// <summary>
    /// Holds a model loaded by SelectItem. While it is non-null, SaveItem stores it as it is
    /// instead of the list.
    /// </summary>
    private T0 _copyModel;
    /// <summary>
    /// This field is static for each closed generic type, so each T0 keeps only the most recently
    /// constructed binding.
    /// </summary>
    private static ModelBinding2<T0> _instance;
    public abstract IPageReader CreateItem(string name);
    [System.Runtime.CompilerServices.SpecialName]
    public abstract IEnumerable<INodeCollection> Sources();
    protected ModelBinding2(IDocumentCollectionEditor context, IDocumentTree tree, IEntryStore<T0> store, IConverterRegistry registry)
    {
        this._context = context ?? throw new ArgumentNullException(StringLookup.GetString(-1399657699));
        this._tree = tree ?? throw new ArgumentNullException(StringLookup.GetString(-1399657696));
        this._store = store ?? throw new ArgumentNullException(StringLookup.GetString(-1399657685));
        this._registry = registry ?? throw new ArgumentNullException(StringLookup.GetString(-1399657666));
        this._items = new NamedItemCollection2<IPageReader>();
        ModelBinding2<T0>._instance = this;
        // This depends on _context being assigned above. UpdateDocument becomes the first entry in
        // the change event's invocation list, ahead of any handler added later.
        this.AddChangedHandler(new EntryCallback(this.GetContext().UpdateDocument));
        context.AddCloseHandler(new EntryHandler(this.RaiseEvent));
        this.GetContext().SetOwner(this);
    }
    public void ApplyChanges(IEnumerable<Change> changes)
    {
        // Kinds are translated one at a time. An unknown kind throws ArgumentOutOfRangeException
        // after the earlier changes in the sequence have already been notified.
        foreach (Change change in changes)
        {
            switch (change.GetKind())
            {
                case ChangeKind2.Added:
                    this.Notify(change.GetNode(), ChangeKind.Added);
                    break;
                case ChangeKind2.Removed:
                    this.Notify(change.GetNode(), ChangeKind.Removed);
                    break;
                case ChangeKind2.Updated:
                    this.Notify(change.GetNode(), ChangeKind.Updated);
                    break;
                case ChangeKind2.Selected:
                    this.Notify(change.GetNode(), ChangeKind.Selected);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
    public void ApplyChange(Change change)
    {
        // Wraps the single change in a one-element array so it uses the same kind mapping.
        this.ApplyChanges(new Change[]
        {
            change
        });
    }
    public void RaiseEvent(MenuNode menuNode)
    {
        // Acts on whichever document the editor reports as current at the moment of the call.
        this.RaiseEvent(this.GetContext().GetCurrentDocument(), menuNode);
    }
    /// <summary>
    /// The handler is the IPageMapper registered under the menu node's name, resolved on every call.
    /// </summary>
    public void RaiseEvent(INodeBase node, MenuNode menuNode)
    {
        this._registry.ResolveNamed<IPageMapper>(menuNode.GetName()).MapRecord(node, menuNode);
    }
    public void SelectItem(string serializedModel)
    {
        this._copyModel = this._store.Load(serializedModel);
    }
    public void SaveItem(string name = "")
    {
        T0 model;
        // Without a selected copy, the current list is first written into _model, so the store
        // receives the list as it is now. With a copy, the list is not consulted.
        if (this._copyModel == null)
        {
            this.SaveTo(this._model);
            model = this._model;
        }
        else
        {
            model = this._copyModel;
        }
        this._store.Save(model, name);
    }
    /// <summary>
    /// Loads the stored model into the list. A file that cannot be read is reported, backed up by
    /// CreateDefault, and a default model is used instead.
    /// </summary>
    public bool HasChanges()
    {
        try
        {
            // Only TranslationException triggers the fallback. Any other exception from Load
            // propagates and leaves _model as it was.
            this._model = this._store.Load(string.Empty);
        }
        catch (TranslationException ex)
        {
            this._registry.Resolve<IErrorLogger2>().ShowError(ex);
            this._model = this._store.CreateDefault();
        }
        // The return value is LoadFrom's, which is always true in this class unless a subclass
        // overrides it.
        return this.LoadFrom(this._model);
    }
    public virtual void RequestRefresh()
    {
        // When the model's first value is true, a DefaultItem menu node is raised. That resolves
        // the page mapper named by it and applies the mapper to the current document.
        if (this._model.GetFirstValue())
        {
            this.RaiseEvent(new DefaultItem());
        }
    }
    public void SetName(string title)
    {
        this.Host().GetSession().SetTitle(title);
        // State-changed subscribers run after the title is set, and only when at least one is
        // registered.
        this._stateChanged?.Invoke();
    }
    protected void Notify(INodeBase node, ChangeKind kind)
    {
        // Copying the delegate to a local stops a concurrent RemoveChangedHandler from nulling it
        // between the check and the call.
        EntryCallback changed = this._changed;
        if (changed != null)
        {
            changed(node, kind);
        }
    }
    protected bool TryAttach(INodeBase node, Account account)
    {
        if (node == null || account == null)
        {
            return false;
        }
        // Iterates a snapshot of the tree's children. Attaching fails if any child styled with
        // this account is inactive, and succeeds when no child uses the account.
        foreach (IDataNode child in new List<IDataNode>(this._tree.GetChildNodes()))
        {
            if (child.GetStyle() == account && !child.IsActive())
            {
                return false;
            }
        }
        // Once the check has passed, the node is selected, the account is reset, and Selected then
        // Updated are raised, in that order.
        this.GetContext().SetDocumentSelected(node, true);
        account.Reset();
        this.Notify(node, ChangeKind.Selected);
        this.Notify(node, ChangeKind.Updated);
        return true;
    }
    protected virtual bool LoadFrom(T0 model)
    {
        // Clearing raises no notifications; subscribers hear only about the items re-created from
        // the model, each as Added.
        this.Items().ClearItems();
        foreach (TextValue value in model.GetItems())
        {
            IPageReader item = this.CreateItem(value.GetText());
            this.Items().AddItem(item);
            this.Notify(item, ChangeKind.Added);
        }
        return true;
    }
    protected virtual void SaveTo(T0 model)
    {
        model.GetItems().Clear();
        foreach (IPageReader item in this.Items())
        {
            // Each item's tooltip is written back as its text. This is the value RemoveItem passes
            // to FindByName when it looks the item up.
            TextValue value = new TextValue(item.GetTooltip());
            model.GetItems().Add(value);
        }
    }
    public void RenameItem(IPageReader item, string name)
    {
        // The check does not exclude the item being renamed, and on a match nothing is renamed or
        // notified.
        bool exists = this.Items().FindByName(name) != null;
        if (exists)
        {
            throw new Exception(StringLookup.GetString(-1399657616) + item.GetTooltip() + StringLookup.GetString(-1399658348) + name + StringLookup.GetString(-1399680731));
        }
        item.Rename(name);
        this.Notify(item, ChangeKind.Updated);
    }
    public IPageReader AddItem(string name)
    {
        // A duplicate name throws before CreateItem runs, so no item is created or announced.
        bool exists = this.Items().FindByName(name) != null;
        IPageReader result;
        if (exists)
        {
            throw new Exception(StringLookup.GetString(-1399658313) + name + StringLookup.GetString(-1399680731));
        }
        else
        {
            IPageReader item = this.CreateItem(name);
            this.Items().AddItem(item);
            this.Notify(item, ChangeKind.Added);
            result = item;
        }
        return result;
    }
    public void RemoveItem(IPageReader item)
    {
        bool missing = this.Items().FindByName(item.GetTooltip()) == null;
        if (missing)
        {
            throw new Exception(StringLookup.GetString(-1399658260) + item.GetTooltip() + StringLookup.GetString(-1399658253));
        }
        else
        {
            // Only items whose GetDepth is zero can be removed; any other item throws and stays in
            // the list.
            bool hasChildren = item.GetDepth() != 0;
            if (hasChildren)
            {
                throw new Exception(StringLookup.GetString(-1399658482));
            }
            else
            {
                this.Items().RemoveItem(item);
                this.Notify(item, ChangeKind.Removed);
            }
        }
    }
    public void AssignSource(INodeCollection source, string name)
    {
        IPageReader target;
        // A null or empty name means there is no target, and the source ends up detached from
        // every item.
        if (!String.IsNullOrEmpty(name))
        {
            target = this.Items().FindByName(name) ?? throw new Exception(StringLookup.GetString(-1399658260) + name + StringLookup.GetString(-1399658253));
        }
        else
        {
            target = null;
        }
        // The source must be one of the instances that Sources() yields, compared by reference.
        bool unknown = this.Sources().FirstOrDefault((candidate) => candidate == source) == null;
        if (unknown)
        {
            throw new Exception(StringLookup.GetString(-1399658434) + source.GetTooltip() + StringLookup.GetString(-1399658253));
        }
        else
        {
            IPageReader current = source.GetFirstNode();
            // Example: a source under item A assigned to B is removed from A, announced as
            // Removed, collapsed, added to B, announced as Added and selected. Assigning it to A
            // again changes nothing and raises nothing.
            bool same = target == current;
            if (!same)
            {
                bool hasCurrent = current != null;
                if (hasCurrent)
                {
                    current.RemoveChild(source);
                }
                this.Notify(source, ChangeKind.Removed);
                source.Collapse();
                bool hasTarget = target != null;
                if (hasTarget)
                {
                    target.AddChild(source);
                }
                // Added is raised even when there is no target, so a detached source is still
                // announced and selected.
                this.Notify(source, ChangeKind.Added);
                this.GetContext().SetDocumentSelected(source, true);
            }
        }
    }
    public IEnumerable<IPageReader> GetSchemas()
    {
        // Returns the live item collection, not a copy.
        return this.Items();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public TrialStateBase Host()
    {
        return this._model;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public NamedItemCollection2<IPageReader> Items()
    {
        return this._items;
    }
    protected IConverterRegistry GetRegistry()
    {
        return this._registry;
    }
    protected IDocumentCollectionEditor GetContext()
    {
        return this._context;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void AddChangedHandler(EntryCallback handler)
    {
        // Subscribes without a lock. The handler is combined with the last delegate seen, and the
        // loop retries if another thread replaced _changed in between.
        EntryCallback value = this._changed;
        EntryCallback value2;
        do
        {
            value2 = value;
            EntryCallback value3 = (EntryCallback)Delegate.Combine(value2, handler);
            value = Interlocked.CompareExchange<EntryCallback>(ref this._changed, value3, value2);
        }
        while (value != value2);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void RemoveChangedHandler(EntryCallback handler)
    {
        // Uses the same retry loop to remove the handler. Removing a handler that is not
        // subscribed leaves the delegate unchanged.
        EntryCallback value = this._changed;
        EntryCallback value2;
        do
        {
            value2 = value;
            EntryCallback value3 = (EntryCallback)Delegate.Remove(value2, handler);
            value = Interlocked.CompareExchange<EntryCallback>(ref this._changed, value3, value2);
        }
        while (value != value2);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void AddStateChangedHandler(CloseHandler handler)
    {
        // Applies the same compare-and-swap loop to the state-changed event.
        CloseHandler value = this._stateChanged;
        CloseHandler value2;
        do
        {
            value2 = value;
            CloseHandler value3 = (CloseHandler)Delegate.Combine(value2, handler);
            value = Interlocked.CompareExchange<CloseHandler>(ref this._stateChanged, value3, value2);
        }
        while (value != value2);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void RemoveStateChangedHandler(CloseHandler handler)
    {
        CloseHandler value = this._stateChanged;
        CloseHandler value2;
        do
        {
            value2 = value;
            CloseHandler value3 = (CloseHandler)Delegate.Remove(value2, handler);
            value = Interlocked.CompareExchange<CloseHandler>(ref this._stateChanged, value3, value2);
        }
        while (value != value2);
    }
}
