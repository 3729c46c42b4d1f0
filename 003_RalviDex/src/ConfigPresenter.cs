/*
 * Connects a document manager model to a grid controller view. The constructor subscribes to model
 * events. It then binds the manager's documents and settings one by one to grid rows and cells
 * through ControlBinder and ModelBinder, and fills several cell combo lists. Last, it wires view
 * events back to model calls. Model lifecycle events (opening, layout, closing) drive the grid,
 * while cell clicks, cell edits, sort selection, the clear button and filter validation drive the
 * model.
 */
using System;

public class ConfigPresenter : PresenterBase3<IDocumentManager, IGridController>, IPairSource<IDocumentManager, IGridController>, IConfigPresenter
{
    public ConfigPresenter(IDocumentManager model, IGridController view)
        : base(model, view)
    {
        // Both arguments must be non-null, and each check names the failing parameter in its
        // ArgumentNullException.
        if (model == null)
        {
            throw new ArgumentNullException("model");
        }
        if (view == null)
        {
            throw new ArgumentNullException("view");
        }

        // Model_EventRaised detaches these three subscriptions again when the model reports
        // Closed.
        First.AddSavingHandler(new EventKindHandler(Model_EventRaised));
        First.AddRenamingHandler(new AttributeHandler(Model_StatusChanged));
        First.AddDeletingHandler(new DeletingHandler(Model_MessageRaised));

        // Four documents are bound to the header, footer, group and filter rows. Each row then
        // follows its document's open, dirty and name state, and validating the row activates that
        // document.
        ControlBinder.BindView(First.GetActiveDocument(), Second.GetHeaderRow());
        ControlBinder.BindView(First.GetFirstDocument(), Second.GetFooterRow());
        ControlBinder.BindView(First.GetNextDocument(), Second.GetGroupRow());
        ControlBinder.BindView(First.GetLastDocument(), Second.GetFilterRow());
        // BindText pairs keep text-like settings in two-way sync with their cells, and BindFlag
        // pairs do the same for boolean settings. The SetComboItems calls that follow some of them
        // give those cells their choices from recent files, favourites, export names or import
        // names.
        ModelBinder.BindText(First.GetFilter(), Second.GetSelectionModel());
        ModelBinder.BindFlag(First.GetSummaries(), Second.GetNumberCell());
        ModelBinder.BindFlag(First.GetTotals(), Second.GetTextCell());
        ModelBinder.BindText(First.GetRowHeaders(), Second.GetCheckCell());
        ModelBinder.BindText(First.GetRowFooters(), Second.GetButtonCell());
        Second.GetButtonCell().SetComboItems(First.GetRecentFiles());
        ModelBinder.BindText(First.GetCellValues(), Second.GetImageCell());
        Second.GetImageCell().SetComboItems(First.GetFavorites());
        ModelBinder.BindFlag(First.GetCellFormats(), Second.GetLinkCell());
        ModelBinder.BindText(First.GetCellBorders(), Second.GetDateCell());
        ModelBinder.BindText(First.GetCellFonts(), Second.GetTimeCell());
        Second.GetTimeCell().SetComboItems(First.GetRecentFiles());
        ModelBinder.BindText(First.GetCellColors(), Second.GetComboCell());
        Second.GetComboCell().SetComboItems(First.GetFavorites());
        ModelBinder.BindFlag(First.GetCellAlignments(), Second.GetSpinCell());
        ModelBinder.BindFlag(First.GetCellMargins(), Second.GetMemoCell());
        ModelBinder.BindText(First.GetCellPaddings(), Second.GetColorCell());
        ModelBinder.BindText(First.GetCellStyles(), Second.GetProgressCell());
        Second.GetProgressCell().SetComboItems(First.GetExportNames());
        ModelBinder.BindText(First.GetExportOptions(), Second.GetRatingCell());
        Second.GetRatingCell().SetComboItems(First.GetImportNames());
        ModelBinder.BindFlag(First.GetImportOptions(), Second.GetToggleCell());
        ModelBinder.BindText(First.GetPrintOptions(), Second.GetMaskCell());
        Second.GetMaskCell().SetComboItems(First.GetRecentFiles());
        ModelBinder.BindText(First.GetPreviewOptions(), Second.GetHyperlinkCell());
        Second.GetHyperlinkCell().SetComboItems(First.GetFavorites());
        ModelBinder.BindFlag(First.GetPageSetup(), Second.GetLookupCell());
        ModelBinder.BindFlag(First.GetMargins(), Second.GetTagCell());
        ModelBinder.BindFlag(First.GetHeaders(), Second.GetStyleCell());
        ModelBinder.BindFlag(First.GetFooters(), Second.GetFormatCell());
        ModelBinder.BindText(First.GetSelectionRange(), Second.GetAlignCell());
        Second.GetAlignCell().SetComboItems(First.GetRecentFiles());
        ModelBinder.BindText(First.GetSelectionMode(), Second.GetWrapCell());
        Second.GetWrapCell().SetComboItems(First.GetFavorites());
        ModelBinder.BindText(First.GetDefaultFilter(), Second.GetRootCell());
        ControlBinder.BindView(First.GetDefaultDocument(), Second.GetFocusedCell());

        // User-input and lifecycle handlers are attached only after every binding above, so none
        // of them can run against a half-bound grid.
        First.AddOpeningHandler(new FieldAddedHandler(Model_SortRequested));
        Second.AddCellClickedHandler(new TitleSetter(View_ItemAppended));
        Second.AddCellEditedHandler(new NoteSetter(View_ItemRemoved));
        First.AddOpenedHandler(new ActionHandler3(Model_Opened));
        First.AddClosingHandler(new ActionHandler3(Model_Closing));
        Second.AddSelectionChangedHandler(new TabKindHandler(View_EventRaised));
        Second.GetSelectionModel().AddButtonClickHandler(new ButtonClickHandler(View_ClearClicked));
        // Validating the filter row pushes the view's sort order into the model. This runs
        // alongside the BindView handler on the same row, which activates the last document.
        Second.GetFilterRow().AddEditValidatedHandler(new ActionHandler2(View_FilterValidated));
    }

    /// <summary>
    /// Opening the model selects every grid row.
    /// </summary>
    private void Model_Opened()
    {
        Second.SelectAll();
    }

    /// <summary>
    /// Selection is cleared first. Then the suggestions are added as columns and the completions
    /// are removed as columns.
    /// </summary>
    private void Model_Closing()
    {
        Second.DeselectAll();
        Second.AddColumns(First.GetSuggestions());
        Second.RemoveColumns(First.GetCompletions());
    }

    /// <summary>
    /// Only TabKind.SortOrder is expected here; any other selection-change kind throws
    /// ArgumentOutOfRangeException rather than being ignored.
    /// </summary>
    private void View_EventRaised(TabKind eventType)
    {
        if (eventType != TabKind.SortOrder)
        {
            throw new ArgumentOutOfRangeException("eventType");
        }
        First.SetSortMode(Second.GetSortOrder());
    }

    /// <summary>
    /// Opened refreshes the whole view from the model and then calls BeginUpdate, while Closed
    /// calls EndUpdate, so an Opened/Closed pair brackets the grid's update. LayoutChanged and
    /// Refreshed both just reapply the model's view mode. Saved is accepted and ignored, and any
    /// other value throws.
    /// </summary>
    private void Model_EventRaised(EventKind2 eventType)
    {
        switch (eventType)
        {
            case EventKind2.Opened:
                UpdateView();
                Second.BeginUpdate();
                return;
            case EventKind2.LayoutChanged:
                Second.SetLayout(First.GetViewMode());
                return;
            case EventKind2.Closed:
                // Removal passes newly created delegates over the same instance methods. The
                // opening, opened, closing and cell handlers are left attached.
                First.RemoveSavingHandler(new EventKindHandler(Model_EventRaised));
                First.RemoveRenamingHandler(new AttributeHandler(Model_StatusChanged));
                First.RemoveDeletingHandler(new DeletingHandler(Model_MessageRaised));
                Second.RemoveSelectionChangedHandler(new TabKindHandler(View_EventRaised));
                Second.EndUpdate();
                return;
            case EventKind2.Refreshed:
                Second.SetLayout(First.GetViewMode());
                return;
            case EventKind2.Saved:
                return;
            default:
                throw new ArgumentOutOfRangeException("eventType");
        }
    }

    private void Model_MessageRaised(string message)
    {
        Second.ShowMessage(message);
    }

    private void Model_StatusChanged(string status, bool value)
    {
        Second.SetStatus(status, value);
    }

    /// <summary>
    /// Copies visibility, sort order and layout from the model, then reloads combo lists. The date,
    /// check and color cells get search hints only here, so they have no choices until the model
    /// raises Opened. The progress and rating lists repeat what the constructor already set.
    /// </summary>
    private void UpdateView()
    {
        Second.SetVisible(First.GetIsSelected());
        Second.SetSortOrder(First.GetSortMode());
        Second.SetLayout(First.GetViewMode());
        Second.GetDateCell().SetComboItems(First.GetSearchHints());
        Second.GetCheckCell().SetComboItems(First.GetSearchHints());
        Second.GetProgressCell().SetComboItems(First.GetExportNames());
        Second.GetRatingCell().SetComboItems(First.GetImportNames());
        Second.GetColorCell().SetComboItems(First.GetSearchHints());
    }

    /// <summary>
    /// Used by filter validation; it mirrors the SortOrder branch of View_EventRaised without the
    /// event-kind check.
    /// </summary>
    private void ApplySortOrder()
    {
        First.SetSortMode(Second.GetSortOrder());
    }

    /// <summary>
    /// A clicked cell's string is appended to the model, and an edited cell's string is removed
    /// from it.
    /// </summary>
    private void View_ItemAppended(string item)
    {
        First.Append(item);
    }

    private void View_ItemRemoved(string item)
    {
        First.Remove(item);
    }

    private void Model_SortRequested(string field)
    {
        Second.SortBy(field);
    }

    /// <summary>
    /// The clicked button index is ignored, so any button on the selection model's edit clears the
    /// model.
    /// </summary>
    private void View_ClearClicked(IButtonEdit sender, int buttonIndex)
    {
        First.Clear();
    }

    private void View_FilterValidated(ITextEdit sender)
    {
        ApplySortOrder();
    }
}
