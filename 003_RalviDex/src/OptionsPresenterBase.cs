/*
 * Base presenter that owns the loaded options object and the node change notifications for the
 * explorer tree. Load fetches options from the options manager and hands them to the subclass
 * through ReadOptions. After a load error it falls back to defaults only if the user agrees. Save
 * goes the other way through WriteOptions and then stores the options. NotifyChanged forwards node
 * changes to changeHandler, and the constructor subscribes the tree model's InsertItem so every
 * notification reaches the tree. Load must run before Initialize, Save or SetStatus, which use the
 * options field without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

public abstract class OptionsPresenterBase<T> : IDocumentEditor5 where T: OptionsBase
{
	#region Fields

	/// <summary>
	/// Change listeners. When it is null, NotifyChanged does nothing.
	/// </summary>
	private CompletedHandler3 changeHandler;
	/// <summary>
	/// Raised by SetStatus after the license key changes.
	/// </summary>
	private ClosingHandler optionsChangedHandler;
	private readonly IItemCollection2 dbExplorerTreeModel;
	private readonly IPageNavigator windowManagerModel;
	private readonly IItemProvider<T> optionsManager;
	private readonly IDiContainer diContainer;
	private T options;
	/// <summary>
	/// Holds the most recently constructed presenter. Because it is a static in a generic class,
	/// there is one per T.
	/// </summary>
	private static OptionsPresenterBase<T> instance;

	#endregion

	#region Constructors

	protected OptionsPresenterBase(IItemCollection2 dbExplorerTreeModel, IPageNavigator windowManagerModel, IItemProvider<T> optionsManager, IDiContainer diContainer)
    {
        if (dbExplorerTreeModel == null)
        {
            throw new ArgumentNullException("dbExplorerTreeModel");
        }
        if (windowManagerModel == null)
        {
            throw new ArgumentNullException("windowManagerModel");
        }
        if (optionsManager == null)
        {
            throw new ArgumentNullException("optionsManager");
        }
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.dbExplorerTreeModel = dbExplorerTreeModel;
        this.windowManagerModel = windowManagerModel;
        this.optionsManager = optionsManager;
        this.diContainer = diContainer;
        OptionsPresenterBase<T>.instance = this;
        // InsertItem is subscribed first, so every NotifyChanged reaches the tree model. OpenItem
        // becomes the model's item-removed handler, and the presenter adds itself to the model.
        AddStatusListener(GetTreeModel().InsertItem);
        dbExplorerTreeModel.AddItemRemovedHandler(OpenItem);
        this.dbExplorerTreeModel.Add(this);
    }

	#endregion

	#region Methods

	/// <summary>
	/// Maps each kind onto a ModelChangeKind: const_0 and const_1 keep their numbers, Summary
	/// becomes const_3 and Details becomes const_2. An unknown kind throws after the earlier items
	/// have already been notified.
	/// </summary>
	public void ApplyChanges(IEnumerable<ItemKindPair> changes)
    {
        foreach (ItemKindPair current in changes)
        {
            switch (current.GetKind())
            {
                case ItemKind.const_0:
                    NotifyChanged(current.GetItem(), ModelChangeKind.const_0);
                    break;
                case ItemKind.const_1:
                    NotifyChanged(current.GetItem(), ModelChangeKind.const_1);
                    break;
                case ItemKind.Summary:
                    NotifyChanged(current.GetItem(), ModelChangeKind.const_3);
                    break;
                case ItemKind.Details:
                    NotifyChanged(current.GetItem(), ModelChangeKind.const_2);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }

	public void ApplyChange(ItemKindPair change)
    {
        ApplyChanges(new ItemKindPair[]
        {
            change
        });
    }

	public void OpenItem(MenuCommand command)
    {
        // Runs the command against the tree model's first item.
        RunCommand(dbExplorerTreeModel.GetFirstItem(), command);
    }

	/// <summary>
	/// Exceptions other than ConfigLoadException propagate. When the user declines empty options,
	/// Load returns false without calling ReadOptions.
	/// </summary>
	public bool Load()
    {
        try
        {
            options = optionsManager.GetItem();
        }
        catch (ConfigLoadException exception)
        {
            DiContainer().imethod_4<ILogger>().LogEntry(exception.Message, exception.GetBaseException().StackTrace);
            // The question goes through the container's IValueParser, and a true answer loads
            // defaults from the options manager.
            if (DiContainer().imethod_4<IValueParser>().IsValid("Do you wish to start with empty options?"))
            {
                options = optionsManager.GetDefault();
            }
            else
            {
                return false;
            }
        }
        return ReadOptions(options);
    }

	public void Save()
    {
        // The subclass copies its state into the options before the options manager stores them.
        WriteOptions(options);
        optionsManager.SetDefault(options);
    }

	public virtual void Initialize()
    {
        if (options.GetShowStartPage())
        {
            OpenItem(new GClass_Help_StartPage());
        }
    }

	/// <summary>
	/// Changes the license key in memory only, then raises the options-changed listeners. Nothing
	/// is persisted until Save.
	/// </summary>
	public void SetStatus(string licenseKey)
    {
        CurrentOptions().SetLicenseKey(licenseKey);
        if (optionsChangedHandler != null)
        {
            optionsChangedHandler();
        }
    }

	public void RunCommand(ITreeNode node, MenuCommand command)
    {
		// The handler is resolved from the container by the command's name.
		diContainer.imethod_5<IEntityMover>(command.CommandName).Execute(node, command);
    }

	protected void NotifyChanged(ITreeNode node, ModelChangeKind kind)
    {
        if (changeHandler != null)
        {
            changeHandler(node, kind);
        }
    }

	/// <summary>
	/// Returns false if either argument is null or if any page bound to the controller is not
	/// ready. Otherwise it selects the node, runs imethod_1 and raises const_2 then const_3.
	/// </summary>
	protected bool EnsureTracked(ITreeNode node, IProcessorController controller)
    {
        if (node != null && controller != null)
        {
			foreach (IColorSource current in new List<IColorSource>(windowManagerModel.GetPages()).Where(page => page.get_Info() == controller && !page.IsReady()))
			{
				return false;
			}

			GetTreeModel().SetItemSelected(node, true);
            controller.imethod_1();
			this.NotifyChanged(node, ModelChangeKind.const_2);
			this.NotifyChanged(node, ModelChangeKind.const_3);
            return true;
        }
        return false;
    }

	[System.Runtime.CompilerServices.SpecialName]
	public OptionsBase CurrentOptions()
    {
        return options;
    }

	[System.Runtime.CompilerServices.SpecialName]
	protected IDiContainer DiContainer()
    {
        return diContainer;
    }

	[System.Runtime.CompilerServices.SpecialName]
	protected IItemCollection2 GetTreeModel()
    {
        return dbExplorerTreeModel;
    }

	[System.Runtime.CompilerServices.SpecialName]
	public void AddStatusListener(CompletedHandler3 handler)
    {
        // Lock-free add: the combined delegate is stored only if changeHandler still holds the
        // value read. Otherwise the loop retries with the newer value, so concurrent adds are not
        // lost.
        CompletedHandler3 gDelegate = changeHandler;
        CompletedHandler3 gDelegate2;
        do
        {
            gDelegate2 = gDelegate;
            CompletedHandler3 value = (CompletedHandler3)Delegate.Combine(gDelegate2, handler);
            gDelegate = Interlocked.CompareExchange<CompletedHandler3>(ref changeHandler, value, gDelegate2);
        }
        while ((object)gDelegate != (object)gDelegate2);
    }

	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveStatusListener(CompletedHandler3 handler)
    {
        // Uses the same retry loop with Delegate.Remove. Removing an absent handler leaves the
        // list unchanged, and removing the last one leaves null.
        CompletedHandler3 gDelegate = changeHandler;
        CompletedHandler3 gDelegate2;
        do
        {
            gDelegate2 = gDelegate;
            CompletedHandler3 value = (CompletedHandler3)Delegate.Remove(gDelegate2, handler);
            gDelegate = Interlocked.CompareExchange<CompletedHandler3>(ref changeHandler, value, gDelegate2);
        }
        while ((object)gDelegate != (object)gDelegate2);
    }

	[System.Runtime.CompilerServices.SpecialName]
	public void AddModelListener(ClosingHandler handler)
    {
        ClosingHandler gDelegate = optionsChangedHandler;
        ClosingHandler gDelegate2;
        do
        {
            gDelegate2 = gDelegate;
            ClosingHandler value = (ClosingHandler)Delegate.Combine(gDelegate2, handler);
            gDelegate = Interlocked.CompareExchange<ClosingHandler>(ref optionsChangedHandler, value, gDelegate2);
        }
        while ((object)gDelegate != (object)gDelegate2);
    }

	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveModelListener(ClosingHandler handler)
    {
        ClosingHandler gDelegate = optionsChangedHandler;
        ClosingHandler gDelegate2;
        do
        {
            gDelegate2 = gDelegate;
            ClosingHandler value = (ClosingHandler)Delegate.Remove(gDelegate2, handler);
            gDelegate = Interlocked.CompareExchange<ClosingHandler>(ref optionsChangedHandler, value, gDelegate2);
        }
        while ((object)gDelegate != (object)gDelegate2);
    }

	/// <summary>
	/// ReadOptions fills subclass state from loaded options, and its result becomes the result of
	/// Load. WriteOptions copies that state back before Save stores it.
	/// </summary>
	protected abstract bool ReadOptions(T settings);
	protected abstract void WriteOptions(T settings);

	#endregion
}
