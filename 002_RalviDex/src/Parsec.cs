/*
 * Two binding types link data sources to views. When pushed to the view, PageRefreshCommand hands
 * a page name list's names to a form notifier's Refresh. At construction, ListSynchronizer binds
 * six item-source members to six page-store members. It then subscribes to a table event on the
 * item source, and it answers the page store's name requests with the item source's database
 * names.
 */
using System;
using System.Collections.Generic;

internal sealed class PageRefreshCommand : BindingBase<IPageNameList, IFormNotifier>, IRefreshable2, IHandlePair<IPageNameList, IFormNotifier>
{
    public PageRefreshCommand(IPageNameList parser, IFormNotifier state) : base(parser, state)
    {
    }

    protected override void PushToView()
    {
        GetSecond().Refresh(GetFirst().GetNames());
    }
}

internal sealed class ListSynchronizer : SyncBase
{
    private readonly IItemSource2 _bridge;

    private readonly IPageStore2 _documentation;

    public ListSynchronizer(IItemSource2 idb, IPageStore2 doc)
    {
        if (idb == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399658013));
        }
        if (doc == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399657994));
        }
        _bridge = idb;
        _documentation = doc;
        BindingExtensions3.BindEditor(idb.GetTables(), doc.GetPrimary());
        BindingExtensions3.BindEditor(idb.GetTableSchema(), doc.GetCache());
        BindingExtensions3.BindEditor(idb.GetViews(), doc.GetName());
        BindingExtensions3.BindEditor(idb.GetProcedures(), doc.GetLabel());
        BindingExtensions3.BindEditor(idb.GetTriggers(), doc.GetTimeoutSeconds());
        BindingExtensions3.BindEditor(idb.GetFunctions(), doc.GetOwner());
        // When the item source raises its table event, Detach unregisters both handlers that this
        // constructor adds.
        idb.AddTableHandler(new VoidHandler(Detach));
        doc.AddListener(new OutStringsHandler(ProvideDatabaseNames));
    }

    private void Detach()
    {
        _bridge.RemoveTableHandler(new VoidHandler(Detach));
        _documentation.RemoveListener(new OutStringsHandler(ProvideDatabaseNames));
    }

    private void ProvideDatabaseNames(out IEnumerable<string> s)
    {
        // Fills the out parameter with the item source's database names each time the page store
        // asks.
        s = _bridge.GetDatabaseNames();
    }
}
