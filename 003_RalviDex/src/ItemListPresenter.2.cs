/*
 * Presents a namespace statistics window. Besides the base run wiring, it binds the refresh
 * interval, the lock flag, the namespace filter and the status label. On each model refresh it
 * converts the model's rows into NamespaceStats and passes them to the view.
 */
using System.Collections.Generic;
using System.Linq;

internal class ItemListPresenter : DelegatedWindowPresenter<IFreewareFeatureAware, IReportView>, IBindablePresenter<IFreewareFeatureAware, IReportView>, ICloseablePresenter<IFreewareFeatureAware, IReportView>, IPairedSource<IFreewareFeatureAware, IReportView>, IShardPresenter
{
    public ItemListPresenter(IFreewareFeatureAware model, IReportView view, IBinder2 windowManagerPresenter) : base(model, view, windowManagerPresenter)
    {
        BindingExtensions2.BindIntegerEditor(Subject().RefreshInterval(), Provider().Footer());
        BindingExtensions2.BindBoolEditor(Subject().LocksEnabled(), Provider().Header());
        BindingExtensions2.BindListEditor(Subject().NamespaceFilter(), Provider().Body());
        BindingExtensions2.BindLabelEditor(Subject().StatusText(), Provider().Sidebar());
        // Paired with RemoveRefreshed in OnReverting, which runs after the base class drops its
        // own four handlers.
        Subject().AddRefreshed(this.RefreshRows);
    }

    protected override void OnReverting()
    {
        base.OnReverting();
        Subject().RemoveRefreshed(this.RefreshRows);
    }

    private void RefreshRows()
    {
        Provider().AddRange(ConvertRows(Subject().Rows()));
    }
    private static IEnumerable<NamespaceStats> ConvertRows(IEnumerable<TopRow> rows)
    {
        // ToList runs the projection at once, so the view receives a finished list of four-field
        // NamespaceStats rather than a deferred query over Rows().
        return (from p in rows
                select new NamespaceStats(p.NamespaceName, p.TotalTime, p.ReadTime, p.WriteTime)).ToList();
    }
}
