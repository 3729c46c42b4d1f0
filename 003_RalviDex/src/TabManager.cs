/*
 * Tracks the open pages, the current page, and a list of recent ActionRequest entries capped at
 * fifteen with pinned entries kept first. Open subscribes to a page's Clicked event, and the first
 * click turns the page into a request at the front of the recent list. Close, GoBack and Reload
 * change the current page through SetCurrentPage, which raises the page-changed event; changes to
 * the recent list raise the navigated event. Handlers are added and removed with lock-free
 * compare-and-swap loops.
 */
using System.Collections.Generic;

public class TabManager : IPageNavigator
{
    private const int MaxRecentPages = 15;

    public TabManager()
    {
        // Each construction overwrites the static field, so it refers to the most recently built
        // manager.
        TabManager.instance = this;
        this.history = new ObservableState(new ActionDelegate(this.CloseOthers));
        this.pages = new List<IColorSource>();
        this.recentPages = new List<ActionRequest>();
    }

    public void Open(IColorSource page)
    {
        this.pages.Add(page);
        page.Clicked += new ClickedHandler2(this.OnPageClicked);
    }

    public void Close(IColorSource page)
    {
        // The index is read before removal so the page that slides into that slot can take over.
        // With pages A, B, C and C current, removing C leaves two pages, index 2 is out of range,
        // and B becomes current; removing a current B makes C current.
        int num = this.pages.IndexOf(page);
        this.pages.Remove(page);
        if (page == this.currentPage)
        {
            if (num >= this.pages.Count)
            {
                // An empty list gives -1 and so a null current page; a current page that was not
                // in the list also yields -1 and null.
                num = ((this.pages.Count != 0) ? (this.pages.Count - 1) : -1);
            }
            this.SetCurrentPage((num != -1) ? this.pages[num] : null);
        }
    }

    public void GoBack()
    {
        // Needs at least two pages to move; nothing happens if the current page is no longer in
        // the list.
        if (this.currentPage != null && this.pages.Count >= 2)
        {
            int num = this.pages.IndexOf(this.currentPage);
            if (num == -1)
            {
                return;
            }
            if (num > 0)
            {
                num--;
            }
            else
            {
                // Wraps around: stepping back from the first page selects the last.
                num = this.pages.Count - 1;
            }
            this.SetCurrentPage(this.pages[num]);
        }
    }

    public void Reload()
    {
        if (this.currentPage != null && this.pages.Count >= 2)
        {
            int num = this.pages.IndexOf(this.currentPage);
            if (num == -1)
            {
                return;
            }
            // Steps to the following page, wrapping from the last back to the first.
            if (num < this.pages.Count - 1)
            {
                num++;
            }
            else
            {
                num = 0;
            }
            this.SetCurrentPage(this.pages[num]);
        }
    }

    public void GoForward()
    {
        for (int i = this.pages.Count - 1; i >= 0; i--)
        {
            this.pages[i].IsReady();
        }
    }

    public void Select(IColorSource page)
    {
        page.IsReady();
    }

    public void Navigate(ActionRequest request)
    {
        RemovalMatcher matcher = new RemovalMatcher();
        matcher.Target = request;
        // If no recent entry matches, found is null and List.Remove just returns false; the
        // navigated event is still raised.
        ActionRequest found = this.recentPages.Find(new System.Predicate<ActionRequest>(matcher.MatchesItem));
        this.recentPages.Remove(found);
        HistoryChangedHandler @event = this.navigated;
        if (@event != null)
        {
            @event();
        }
    }

    public void NavigateTo(ActionRequest request)
    {
        ToggleMatcher matcher = new ToggleMatcher();
        matcher.Target = request;
        ActionRequest found = this.recentPages.Find(new System.Predicate<ActionRequest>(matcher.MatchesItem));
        // After toggling, the sort puts a newly pinned entry at the very front, while an unpinned
        // one drops behind all pinned entries.
        found.IsPinned = !found.IsPinned;
        this.SortRecentPages(found.IsPinned ? found : null);
        HistoryChangedHandler @event = this.navigated;
        if (@event != null)
        {
            @event();
        }
    }

    private void SortRecentPages(ActionRequest first)
    {
        this.recentPages.Sort(new System.Comparison<ActionRequest>(delegate (ActionRequest left, ActionRequest right)
        {
            // Reversed operands make true sort before false, so pinned entries come first.
            return right.IsPinned.CompareTo(left.IsPinned);
        }));
        if (first != null)
        {
            this.recentPages.Remove(first);
            this.recentPages.Insert(0, first);
        }
    }

    private void OnPageClicked(IColorSource page)
    {
        // The handler unsubscribes itself, so each Open yields at most one recent-list update for
        // that page.
        page.Clicked -= new ClickedHandler2(this.OnPageClicked);
        ActionRequest request = page.CreateInfo();
        if (request == null)
        {
            return;
        }
        ActionRequest existing = this.recentPages.Find(new System.Predicate<ActionRequest>(delegate (ActionRequest item)
        {
            return item.IsSameAs(request);
        }));
        // An equivalent entry is replaced by the new request, which inherits its pin state so
        // revisiting a page does not unpin it.
        if (existing != null)
        {
            request.IsPinned = existing.IsPinned;
            this.recentPages.Remove(existing);
        }
        this.recentPages.Insert(0, request);
        // Entries go in at the front, so trimming from the end drops the oldest beyond fifteen;
        // the sort then moves pinned entries ahead of the rest.
        while (this.recentPages.Count > 15)
        {
            this.recentPages.RemoveAt(this.recentPages.Count - 1);
        }
        this.SortRecentPages(null);
        HistoryChangedHandler @event = this.navigated;
        if (@event != null)
        {
            @event();
        }
    }

    private void CloseOthers()
    {
        for (int i = this.pages.Count - 1; i >= 0; i--)
        {
            if (this.pages[i] != this.currentPage)
            {
                this.pages[i].IsReady();
            }
        }
    }

    private readonly ObservableState history;

    private SelectedTabChangedHandler pageChanged;

    private HistoryChangedHandler navigated;

    private readonly List<IColorSource> pages;

    private IColorSource currentPage;

    private readonly List<ActionRequest> recentPages;

    private static TabManager instance;

    public ObservableState GetHistory()
    {
        return this.history;
    }

    public IColorSource GetCurrentPage()
    {
        return this.currentPage;
    }

    public void SetCurrentPage(IColorSource page)
    {
        this.currentPage = page;
        // Copying the handler to a local first means a concurrent removal cannot null the field
        // between the check and the call.
        SelectedTabChangedHandler @event = this.pageChanged;
        if (@event != null)
        {
            @event();
        }
    }

    public IColorSource[] GetPages()
    {
        // ToArray returns a new array, so callers cannot change the internal list through it.
        return this.pages.ToArray();
    }

    public ActionRequest[] GetRecentPages()
    {
        return this.recentPages.ToArray();
    }

    /// <summary>
    /// Replaces the whole recent list and re-sorts it so pinned entries come first; a null array
    /// makes AddRange throw ArgumentNullException after the list is already cleared.
    /// </summary>
    public void SetRecentPages(ActionRequest[] requests)
    {
        this.recentPages.Clear();
        this.recentPages.AddRange(requests);
        this.SortRecentPages(null);
    }

    public void AddPageChangedHandler(SelectedTabChangedHandler value)
    {
        SelectedTabChangedHandler handler = this.pageChanged;
        SelectedTabChangedHandler previous;
        do
        {
            previous = handler;
            SelectedTabChangedHandler combined = (SelectedTabChangedHandler)System.Delegate.Combine(previous, value);
            // CompareExchange returns the value it found; the loop repeats until that equals the
            // value the combination was built from, meaning no other thread changed the field in
            // between.
            handler = System.Threading.Interlocked.CompareExchange(ref this.pageChanged, combined, previous);
        }
        while (handler != previous);
    }

    public void RemovePageChangedHandler(SelectedTabChangedHandler value)
    {
        SelectedTabChangedHandler handler = this.pageChanged;
        SelectedTabChangedHandler previous;
        do
        {
            previous = handler;
            SelectedTabChangedHandler combined = (SelectedTabChangedHandler)System.Delegate.Remove(previous, value);
            handler = System.Threading.Interlocked.CompareExchange(ref this.pageChanged, combined, previous);
        }
        while (handler != previous);
    }

    public void AddNavigatedHandler(HistoryChangedHandler value)
    {
        HistoryChangedHandler handler = this.navigated;
        HistoryChangedHandler previous;
        do
        {
            previous = handler;
            HistoryChangedHandler combined = (HistoryChangedHandler)System.Delegate.Combine(previous, value);
            handler = System.Threading.Interlocked.CompareExchange(ref this.navigated, combined, previous);
        }
        while (handler != previous);
    }

    public void RemoveNavigatedHandler(HistoryChangedHandler value)
    {
        HistoryChangedHandler handler = this.navigated;
        HistoryChangedHandler previous;
        do
        {
            previous = handler;
            HistoryChangedHandler combined = (HistoryChangedHandler)System.Delegate.Remove(previous, value);
            handler = System.Threading.Interlocked.CompareExchange(ref this.navigated, combined, previous);
        }
        while (handler != previous);
    }

    private sealed class RemovalMatcher
    {
        public ActionRequest Target;

        internal bool MatchesItem(ActionRequest item)
        {
            return item.IsSameAs(this.Target);
        }
    }

    private sealed class ToggleMatcher
    {
        public ActionRequest Target;

        internal bool MatchesItem(ActionRequest item)
        {
            return item.IsSameAs(this.Target);
        }
    }
}
