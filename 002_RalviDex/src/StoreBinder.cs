/*
 * Presenter that links a table view, the first object, with a document editor, the second, binding
 * buttons and editors pairwise and relaying changes between them through event handlers. The
 * constructor subscribes five handlers and DetachHandlers removes the same five, so a new
 * subscription needs its matching removal there. OnInitialize copies the view's current names,
 * rows, headers and footers into the editor.
 */
using System;
using System.Collections.Generic;

internal sealed class StoreBinder : ViewPresenterBase<ITableView2, IDocumentEditor22>, IPresenter, IPresenterBinding<ITableView2, IDocumentEditor22>,
    IBindingSource<ITableView2, IDocumentEditor22>
{
    public StoreBinder(ITableView2 view, IDocumentEditor22 editor, ViewContext context) : base(view, editor, context)
    {
        BindingExtensions22.BindOptions(GetFirst().GetAddButton(), GetSecond().GetFirstButton());
        BindingExtensions22.BindOptions(GetFirst().GetRemoveButton(), GetSecond().GetSecondButton());
        BindingExtensions3.BindEditor(GetFirst().GetFirstPanel(), GetSecond().GetFirstTextBox());
        BindingExtensions3.BindEditor(GetFirst().GetSecondPanel(), GetSecond().GetSecondTextBox());
        BindingExtensions3.BindEditor(GetFirst().GetFourthPanel(), GetSecond().GetFourthTextBox());
        BindingExtensions3.BindEditor(GetFirst().GetThirdPanel(), GetSecond().GetThirdTextBox());
        BindingExtensions3.BindEditor(GetFirst().GetFirstGrid(), GetSecond().GetFirstGrid());
        BindingExtensions3.BindEditor(GetFirst().GetSecondGrid(), GetSecond().GetSecondGrid());
        BindingExtensions3.BindEditor(GetFirst().GetTree(), GetSecond().GetComboBox());

        // Each handler subscribed here is removed by name in DetachHandlers; one added here but
        // not there would stay attached.
        GetFirst().AddSortHandler(OnRequestsChanged);
        GetFirst().AddRowHandler(OnRowsChanged);
        GetFirst().AddCellHandler(OnCellsChanged);
        GetSecond().AddGridSelectHandler(OnColumnsRequested);
        GetSecond().AddGridChangedHandler(OnIndexNamesChanged);
    }

    private void OnRequestsChanged(IEnumerable<ExportRequest> requests)
    {
        GetSecond().SetIndexes(CreateFindRequests(requests));
    }

    private static IEnumerable<FindRequest> CreateFindRequests(IEnumerable<ExportRequest> requests)
    {
        var result = new List<FindRequest>();
        foreach (var request in requests)
        {
            result.Add(CreateFindRequest(request));
        }

        return result;
    }

    /// <summary>
    /// Checks run in a fixed order, so a request that is both locked and active becomes a partial
    /// request, and the exact request is the fallback when no flag is set.
    /// </summary>
    private static FindRequest CreateFindRequest(ExportRequest request)
    {
        if (request.IsLocked())
        {
            return FindRequest.CreatePartial(request.GetFolder());
        }

        if (request.IsActive())
        {
            // The end value is passed as the second argument and the start value as the third.
            return FindRequest.CreateRange(request.GetTitle(), request.GetEnd(), request.GetStart());
        }

        if (request.IsArchived())
        {
            return FindRequest.CreateFiltered(request.GetTitle(), request.GetAuthor());
        }

        return FindRequest.CreateExact(request.GetFolder(), request.IsVisible());
    }

    private void OnRowsChanged()
    {
        GetSecond().SetKeys(GetFirst().GetRowNames());
    }

    private void OnCellsChanged()
    {
        // Any cell change clears the editor completely rather than updating it.
        GetSecond().ClearAll();
    }

    /// <summary>
    /// Catches every exception: on success error is the empty string, on failure columns is an
    /// empty array and error holds the exception message.
    /// </summary>
    private void OnColumnsRequested(out IEnumerable<string> columns, out string error)
    {
        try
        {
            columns = GetFirst().GetSelectedColumns();
            error = string.Empty;
        }
        catch (Exception ex)
        {
            columns = new string[0];
            error = ex.Message;
        }
    }

    private void OnIndexNamesChanged()
    {
        GetFirst().SetColumns(GetSecond().GetIndexNames());
    }

    /// <summary>
    /// Copies the view's current state into the editor once; later changes arrive through the
    /// handlers.
    /// </summary>
    protected override void OnInitialize()
    {
        GetSecond().SetNames(GetFirst().GetColumnNames());
        GetSecond().SetIndexNames(GetFirst().GetRowNames());
        GetSecond().GetFirstTextBox().SetItems(GetFirst().GetSelectedRows());
        GetSecond().GetThirdTextBox().SetItems(GetFirst().GetHeaders());
        GetSecond().GetFourthTextBox().SetItems(GetFirst().GetFooters());
    }

    protected override void DetachHandlers()
    {
        GetFirst().RemoveSortHandler(OnRequestsChanged);
        GetFirst().RemoveRowHandler(OnRowsChanged);
        GetFirst().RemoveCellHandler(OnCellsChanged);
        GetSecond().RemoveGridSelectHandler(OnColumnsRequested);
        GetSecond().RemoveGridChangedHandler(OnIndexNamesChanged);
    }
}
