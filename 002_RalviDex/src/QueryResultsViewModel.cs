/*
 * Holds a name and a list of index entries for the document currently selected in an editor. On a
 * selection message it clears the list, notifies subscribers, then loads entries on a background
 * task. The entries are applied only if the same document is still current when the load finishes.
 * Subscribers are kept in a delegate updated with a compare-and-swap loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

internal sealed class QueryResultsViewModel : IPageMetadata
{
    private string _name;

    private IEnumerable<ConnectionTarget> _items;

    private RefreshHandler2 _changed;

    private readonly IDocumentCollectionEditor _editor;

    public QueryResultsViewModel(IDocumentCollectionEditor editor)
    {
        if (editor == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399656080));
        }

        // Starts with an empty name and an empty list, so the getters return non-null values
        // before the first selection event.
        SetName(string.Empty);

        SetItems(new List<ConnectionTarget>());

        _editor = editor;

        _editor.AddSelectHandler(new TwHandler(OnSelectionChanged));
    }

    /// <summary>
    /// Runs as an async void event handler. LoadItemsAsync catches errors from reading indexes
    /// inside its task, so those errors do not reach this await.
    /// </summary>
    private async void OnSelectionChanged(ServiceContext context)
    {
        int kind = (int)context.GetMessageKind();

        // Only message kinds 0 through 4 trigger a reload; a kind of 5 or -1 leaves the name and
        // items as they are.
        if (kind < 0 || kind > 4)
        {
            return;
        }

        INodeBase current = _editor.GetCurrentDocument();

        SetName(current != null ? current.GetName() : StringLookup.GetString(-1399656094));

        // The list is cleared and subscribers are notified before loading, so views empty out
        // while the load runs.
        SetItems(new List<ConnectionTarget>());

        _changed?.Invoke();

        IEnumerable<ConnectionTarget> items = await LoadItemsAsync(current);

        // Guards against stale loads. If document A is selected and B is selected before A's load
        // ends, A's result is dropped and B's own handler sets the items.
        if (current == _editor.GetCurrentDocument())
        {
            SetItems(items);

            _changed?.Invoke();
        }
    }

    private Task<IEnumerable<ConnectionTarget>> LoadItemsAsync(INodeBase node)
    {
        return Task<IEnumerable<ConnectionTarget>>.Factory.StartNew(() =>
        {
            List<ConnectionTarget> result = new List<ConnectionTarget>();

            if (node == null)
            {
                return result;
            }

            // An exception while reading indexes is swallowed; entries added before it stay in the
            // result.
            try
            {
                // A node that is not an IIndexProvider yields an empty list.
                if (node is IIndexProvider provider)
                {
                    foreach (ElementDescriptor descriptor in provider.GetIndexes())
                    {
                        result.Add(new ConnectionTarget(descriptor.GetKind(), descriptor.GetName(), descriptor.GetValue()));
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        });
    }

    public string GetName()
    {
        return _name;
    }

    private void SetName(string value)
    {
        _name = value;
    }

    public IEnumerable<ConnectionTarget> GetItems()
    {
        return _items;
    }

    private void SetItems(IEnumerable<ConnectionTarget> value)
    {
        _items = value;
    }

    /// <summary>
    /// Combines into a snapshot and swaps it in only if _changed still equals that snapshot.
    /// Otherwise it retries with the newer value, so a concurrent add or remove is not overwritten.
    /// </summary>
    public void AddHandler(RefreshHandler2 handler)
    {
        RefreshHandler2 current = _changed;
        RefreshHandler2 previous;

        do
        {
            previous = current;
            RefreshHandler2 combined = (RefreshHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref _changed, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void RemoveHandler(RefreshHandler2 handler)
    {
        RefreshHandler2 current = _changed;
        RefreshHandler2 previous;

        do
        {
            previous = current;
            // Removing a handler that is not subscribed leaves the list unchanged.
            RefreshHandler2 reduced = (RefreshHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref _changed, reduced, previous);
        }
        while (!ReferenceEquals(current, previous));
    }
}
