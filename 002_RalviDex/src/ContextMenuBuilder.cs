/// <summary>
/// Maps a tree node onto a toolbar whose bound action and hover handler act on that node. MapRecord
/// accepts either a document entry or a user store, keeps it as the field provider and takes its
/// tooltip and description. The bound action passes a string formatted from those two values to the
/// runner's SetFlag and then resets the provider's registry. OnHover applies the provider's changes
/// for that registry to storage when the toolbar is not visible. It reads the fields that MapRecord
/// sets, so MapRecord must run first.
/// </summary>
internal sealed class ContextMenuBuilder : IPageMapper
{
    private readonly IStorageService storage;
    private readonly IEntryFactory entryFactory;
    private IRegistry registry;
    private IFieldProvider fieldProvider;
    private IToolbarView toolbar;

    public ContextMenuBuilder(IStorageService storage, IEntryFactory entryFactory)
    {
        if (storage == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399415389));
        }

        if (entryFactory == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399415370));
        }

        this.storage = storage;
        this.entryFactory = entryFactory;
    }

    public void MapRecord(INodeBase node, MenuNode menu)
    {
        string label;
        string detail;
        IDocumentEntry entry = ElementHelpers.AsElementNode(node);

        if (entry != null) {
            fieldProvider = entry;
            label = entry.GetTooltip();
            detail = entry.GetDescription();
        } else {
            IUserStore document = ElementHelpers.AsDocumentNode(node);

            if (document != null) {
                fieldProvider = document;
                label = document.GetTooltip();
                detail = document.GetDescription();
            } else {
                // A node that is neither an entry nor a store leaves the toolbar and the fields
                // unchanged.
                return;
            }
        }

        toolbar = entryFactory.CreateToolbar();
        toolbar.SetEnabled(true);
        toolbar.SetChecked(true);
        toolbar.AddHoverHandler(new PageRefreshHandler(OnHover));
        // The registry is kept in a field so the bound action and OnHover both use the same
        // instance.
        registry = fieldProvider.GetRegistry();
        toolbar.Bind(new ClickHandler3((IRunner runner) =>
        {
            runner.SetFlag(string.Format(StringLookup.GetString(-1399415411), label, detail), false);
            registry.Reset();
        }));
    }

    private void OnHover()
    {
        // The handler detaches itself before doing any work, so each toolbar runs this hover work
        // at most once.
        toolbar.RemoveHoverHandler(new PageRefreshHandler(OnHover));

        if (!toolbar.IsVisible()) {
            System.Collections.Generic.IEnumerable<Change> changes = fieldProvider.GetChanges(registry);
            storage.ApplyChanges(changes);
        }
    }
}
