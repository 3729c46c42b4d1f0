/*
 * Presents a record source through a filter controller. The constructor starts two child
 * presenters on the source's databases and the view's result and summary panels. It binds four
 * documents and five settings to view cells, then wires model load events and view filter events.
 * Model events set the filter page, included and excluded values, and conditions, while view
 * events add or remove tags and rename. CreateBindings sets the initial filter mode and name, and
 * RebindViews detaches the handlers and releases the SQL database.
 */
using System;
using System.Collections.Generic;

public class PagedListPresenter : WindowPresenterBase2<IRecordSource, IFilterController>, ILoadablePresenter<IRecordSource, IFilterController>, IPairSource<IRecordSource, IFilterController>, IEditorWindow
{
    public PagedListPresenter(IRecordSource model, IFilterController view, IBindingSource bindingSource)
        : base(model, view, bindingSource)
    {
        // The child presenters are created before this presenter's own bindings and handlers.
        new DetailsPresenter(First.GetSqlDatabase(), view.GetFilterResult());
        new ListPresenter2(First.GetMySqlDatabase(), view.GetFilterSummary());

        ControlBinder.BindView(First.GetPrimaryDocument(), Second.GetMinCell());
        ControlBinder.BindView(First.GetSecondaryDocument(), Second.GetMaxCell());
        ControlBinder.BindView(First.GetPreviousDocument(), Second.GetStartCell());
        ControlBinder.BindView(First.GetTertiaryDocument(), Second.GetEndCell());
        ModelBinder.BindFlag(First.GetTags(), Second.GetLeftOperand());
        ModelBinder.BindFlag(First.GetAliases(), Second.GetRightOperand());
        // Row and record counts go through BindInteger, so fractional input in the operator
        // controls is truncated when it is written back.
        ModelBinder.BindInteger(First.GetRows(), Second.GetAndOperator());
        ModelBinder.BindInteger(First.GetRecords(), Second.GetOrOperator());
        ModelBinder.BindFlag(First.GetColumns(), Second.GetNotOperand());

        // Each subscription here has a matching removal in RebindViews, which builds new delegates
        // over the same methods.
        First.AddLoadingHandler(new AttributeChangedHandler(Model_StatusChanged));
        First.AddItemLoadedHandler(new ItemLoadedHandler(Model_ItemLoaded));
        First.AddUnloadingHandler(new TitleHandler3(Model_CategoriesChanged));
        First.AddUnloadedHandler(new ContentHandler(Model_PagesChanged));
        Second.AddFilterChangedHandler(new LabelHandler(View_TagAdded));
        Second.AddFilterAppliedHandler(new CaptionHandler(View_TagRemoved));
        Second.AddFilterClearedHandler(new AttributeSetter(View_Renamed));
    }

    private void View_Renamed(string oldName, string newName)
    {
        First.Rename(oldName, newName);
    }

    private void Model_ItemLoaded()
    {
        Second.SetIncludedValues(First.GetKeywords());
    }

    /// <summary>
    /// For Partial, which maps to Range, the range is filled from categories and labels before the
    /// mode switches, so the Range page already has its data when it is shown.
    /// </summary>
    private void Model_StatusChanged()
    {
        ViewPageKind page = ToViewPage(First.GetStatus());
        if (page == ViewPageKind.Range)
        {
            Second.SetRange(First.GetCategories(), First.GetLabels());
        }
        Second.SetFilterMode(page);
    }

    private void View_TagAdded(string tag)
    {
        First.AddTag(tag);
    }

    private void View_TagRemoved(string tag)
    {
        First.RemoveTag(tag);
    }

    /// <summary>
    /// Uses the same page mapping as Model_StatusChanged but fills no range, and also sets the
    /// filter name from the identifier.
    /// </summary>
    protected override void CreateBindings()
    {
        Second.SetFilterMode(ToViewPage(First.GetStatus()));
        Second.SetFilterName(First.GetIdentifier());
    }

    /// <summary>
    /// Undoes the constructor's model and view subscriptions and releases the SQL database.
    /// </summary>
    protected override void RebindViews()
    {
        First.RemoveLoadingHandler(new AttributeChangedHandler(Model_StatusChanged));
        First.RemoveItemLoadedHandler(new ItemLoadedHandler(Model_ItemLoaded));
        First.RemoveUnloadingHandler(new TitleHandler3(Model_CategoriesChanged));
        First.RemoveUnloadedHandler(new ContentHandler(Model_PagesChanged));
        First.GetSqlDatabase().Release();
        Second.RemoveFilterChangedHandler(new LabelHandler(View_TagAdded));
        Second.RemoveFilterAppliedHandler(new CaptionHandler(View_TagRemoved));
        Second.RemoveFilterClearedHandler(new AttributeSetter(View_Renamed));
    }

    private void Model_CategoriesChanged()
    {
        Second.SetExcludedValues(First.GetCategories());
    }

    /// <summary>
    /// Builds a fully populated list, so the view receives options that are already converted
    /// rather than a lazy sequence over the pages. An empty input gives an empty list.
    /// </summary>
    private IEnumerable<RequestOptions> ToRequestOptions(IEnumerable<ExportRecord> pages)
    {
        List<RequestOptions> options = new List<RequestOptions>();
        foreach (ExportRecord page in pages)
        {
            options.Add(ToRequestOption(page));
        }
        return options;
    }

    /// <summary>
    /// Tests run in a fixed order and the first match wins: enabled, then locked, then default,
    /// then hidden, otherwise a plain path. A page that is both locked and hidden therefore yields
    /// a range option from its name, length and index, not a recursive one. Enabled, hidden and
    /// plain pages use Title, while locked and default pages use Name.
    /// </summary>
    private static RequestOptions ToRequestOption(ExportRecord page)
    {
        if (page.IsEnabled())
        {
            return RequestOptions.FromPathAndFlag(page.Title());
        }
        if (page.IsLocked())
        {
            return RequestOptions.FromPathAndRange(page.Name(), page.Length(), page.Index());
        }
        if (page.IsDefault())
        {
            return RequestOptions.FromPathAndPattern(page.Name(), page.Category());
        }
        if (page.IsHidden())
        {
            return RequestOptions.FromPathAndRecursive(page.Title());
        }
        return RequestOptions.FromPath(page.Title());
    }

    /// <summary>
    /// Maps each of the seven statuses to one page. An undefined enum value throws
    /// ArgumentOutOfRangeException instead of falling back to a default page.
    /// </summary>
    private static ViewPageKind ToViewPage(ItemStatus modelPage)
    {
        switch (modelPage)
        {
            case ItemStatus.None:
                return ViewPageKind.Empty;
            case ItemStatus.Pending:
                return ViewPageKind.Waiting;
            case ItemStatus.Loading:
                return ViewPageKind.Progress;
            case ItemStatus.Loaded:
                return ViewPageKind.Content;
            case ItemStatus.Partial:
                return ViewPageKind.Range;
            case ItemStatus.Failed:
                return ViewPageKind.Error;
            case ItemStatus.Cancelled:
                return ViewPageKind.Cancelled;
            default:
                throw new ArgumentOutOfRangeException("modelPage");
        }
    }

    /// <summary>
    /// Each change to the model's page list rebuilds the whole condition set and replaces it in the
    /// view.
    /// </summary>
    private void Model_PagesChanged(IEnumerable<ExportRecord> pages)
    {
        Second.SetConditions(ToRequestOptions(pages));
    }
}
