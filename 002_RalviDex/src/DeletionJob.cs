/*
 * Deletes a batch of columns through the storage service as a job. InsertAll must run first,
 * because _items stays null until then: it copies the items and calls NotifyIfReady. ApplyChanges
 * then deletes each item and ends with CompleteLoad, and GetInsertedIds maps the items to their
 * tooltips.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class DeletionJob : StatefulBase, SourceNode, IPageActions
{
    private readonly IStorageService _storage;
    private readonly IErrorLogger2 _logger;
    private List<IBindable6> _items;

    public DeletionJob(IStorageService storage, IErrorLogger2 logger)
    {
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399419774));
        }
        if (logger == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399419755));
        }
        _storage = storage;
        _logger = logger;
    }

    public void InsertAll(IEnumerable<IBindable6> items)
    {
        if (items == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399419752));
        }
        // Copies the sequence, so later changes to the caller's collection don't change what gets
        // deleted.
        _items = new List<IBindable6>(items);
        NotifyIfReady();
    }

    public override void ApplyChanges()
    {
        foreach (IBindable6 item in _items)
        {
            // A failed deletion is logged and the loop goes on with the remaining items.
            try
            {
                _storage.DeleteColumn(item);
            }
            catch (Exception ex)
            {
                _logger.ShowError(ex);
            }
        }
        CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        return true;
    }

    public IEnumerable<string> GetInsertedIds()
    {
        return _items.Select(item => item.GetTooltip());
    }
}
