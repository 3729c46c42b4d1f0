/*
 * Connects a server model to a page view. The constructor subscribes to the server's state-changed
 * and completed events and registers the view's apply, close and menu-command callbacks. PushState
 * copies the title, component handle, the snapshot's layout fields, retry count and readiness into
 * the view, then initializes it. OnApply copies the view's layout back into the snapshot and
 * starts the server. Menu commands are forwarded to the server. On Closed, the presenter unhooks
 * its server handlers, hands its view callbacks to SelectItem, RemoveItem and DetachHandler, and
 * refreshes the view.
 */
using System;

internal sealed class SessionPresenter : IWorkspace2
{
    private readonly IServerContract server;
    private readonly IPageView view;

    public SessionPresenter(IServerContract server, IPageView view)
    {
        if (server == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399658046));
        }
        if (view == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399658027));
        }
        this.server = server;
        // The handlers attached here are removed again in the Closed branch of OnStateChanged,
        // which keeps references between server and presenter from outliving the session.
        this.server.AddStateChangedHandler(OnStateChanged);
        this.server.AddCompletedHandler(OnCompleted);
        this.view = view;
        this.view.UpdateItem(OnApply);
        this.view.AddItem2(OnClose);
        this.view.AttachHandler(OnMenuCommand);
    }

    public void PushState()
    {
        view.SetTitle(server.GetTargetName());
        view.SetComponent(server.CreateComponentHandle());
        var layout = new ControlLayout();
        layout.SetLeft(server.GetSnapshot().GetLeft());
        layout.SetTop(server.GetSnapshot().GetTop());
        layout.SetBottom(server.GetSnapshot().GetBottom());
        layout.SetEnabled(server.GetSnapshot().IsEnabled());
        layout.SetLabel(server.GetSnapshot().GetLabel());
        layout.SetRight(server.GetSnapshot().GetRight());
        layout.SetStyle(server.GetSnapshot().GetStyle());
        layout.SetDepth(server.GetSnapshot().GetDepth());
        view.SetSelection(layout);
        view.SetPageIndex(server.GetRetryCount());
        view.SetEnabled(server.IsReady());
        // Initialize is called last, after every value above is in the view.
        view.Initialize();
    }

    public IServerContract Model()
    {
        return server;
    }

    public IPageView View()
    {
        return view;
    }

    private void OnClose()
    {
        // The current identity is bound to the view before Stop is called on the server.
        view.BindRecord(server.GetIdentity());
        server.Stop();
    }

    private void OnApply()
    {
        ControlLayout layout = view.GetSelection();
        // The whole layout is written into the snapshot before Start, so the server starts with
        // the edited values.
        server.GetSnapshot().SetLeft(layout.GetLeft());
        server.GetSnapshot().SetTop(layout.GetTop());
        server.GetSnapshot().SetBottom(layout.GetBottom());
        server.GetSnapshot().SetEnabled(layout.IsEnabled());
        server.GetSnapshot().SetLabel(layout.GetLabel());
        server.GetSnapshot().SetRight(layout.GetRight());
        server.GetSnapshot().SetStyle(layout.GetStyle());
        server.GetSnapshot().SetDepth(layout.GetDepth());
        server.Start();
    }

    private void OnMenuCommand(MenuNode node)
    {
        server.SendCommand(node);
    }

    private void OnStateChanged(HostState state)
    {
        switch (state)
        {
            case HostState.Updated:
                view.BindRecord(server.GetIdentity());
                return;
            case HostState.Closed:
                server.RemoveStateChangedHandler(OnStateChanged);
                server.RemoveCompletedHandler(OnCompleted);
                view.SelectItem(OnApply);
                view.RemoveItem(OnClose);
                view.DetachHandler(OnMenuCommand);
                view.Refresh();
                return;
            case HostState.Running:
                return;
            default:
                // Any state other than the three handled ones throws.
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399658024));
        }
    }

    private void OnCompleted()
    {
        // After each completion, the view shows the status text and gets the refreshed retry count
        // and readiness.
        View().ShowMessage(Model().GetStatusText());
        View().SetPageIndex(Model().GetRetryCount());
        View().SetEnabled(server.IsReady());
    }
}
