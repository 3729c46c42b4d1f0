/*
 * Adds shell-specific wiring on top of QueryViewBase. Five model notifications cover shell
 * readiness, row count, fetched results and output progress. Five stop and explain commands are
 * bound to view menu entries, and three export settings (save to file, file name, replace file)
 * are bound to editors. OnReverting runs the base detach first and then removes this class's five
 * handlers.
 */
using System.Windows.Forms;


namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class QueryViewBinding : QueryViewBase<IDataRow, IChartSeries>, IQueryViewPresenter<IDataRow, IChartSeries>, ICloseablePresenter<IDataRow, IChartSeries>, IPairedSource<IDataRow, IChartSeries>, IQueryViewBinding
    {
        public QueryViewBinding(IDataRow model, IChartSeries view, IBinder2 binder) : base(model, view, binder)
        {
            // These subscriptions are made after the base constructor has attached the shared
            // handlers.
            base.Subject().AddShellReady(new ShellReadyHandler(this.OnShellReady));
            base.Subject().AddRowCountChanged(new RowCountHandler(this.OnRowCountChanged));
            base.Subject().AddResultsFetched(new ResultsFetchedHandler(this.OnResultsFetched));
            base.Subject().AddOutputReceived(new OutputReceivedHandler(this.OnOutputReceived));
            base.Subject().AddOutputDetail(new OutputDetailHandler(this.OnOutputDetail));
            // StopCommand is also bound in the base constructor, to Filters; here it is bound a
            // second time, to AbortBinding.
            BindingExtensions.BindTo(base.Subject().StopCommand, base.Provider().AbortBinding());
            BindingExtensions.BindTo(base.Subject().ExplainCommand, base.Provider().ExplainMenuBinding());
            BindingExtensions.BindTo(base.Subject().ExplainAllPlansCommand, base.Provider().AllPlansBinding());
            BindingExtensions.BindTo(base.Subject().ExplainExecutionStatsCommand, base.Provider().ExecutionStatsBinding());
            BindingExtensions.BindTo(base.Subject().ExplainQueryPlannerCommand, base.Provider().QueryPlannerBinding());
            BindingExtensions2.BindBoolEditor(base.Subject().HeaderRow, base.Provider().SaveToFileBinding());
            BindingExtensions2.BindTextEditor(base.Subject().FooterRow, base.Provider().FileNameBinding());
            BindingExtensions2.BindBoolEditor(base.Subject().DetailRow, base.Provider().ReplaceFileBinding());
        }

        private void OnShellReady()
        {
            // When the shell is ready, the database names enumerated by the model become the
            // view's keyword list.
            base.Provider().SetKeywords(base.Subject().EnumerateDatabaseNames());
        }
        
        private void OnResultsFetched(bool showDocuments)
        {
            base.Provider().ShowDocumentView(showDocuments);
        }
        
        protected override void OnReverting()
        {
            // The base runs first, so the shared handlers are detached and the font size is
            // written back before this class's own handlers are removed.
            base.OnReverting();
            base.Subject().RemoveShellReady(new ShellReadyHandler(this.OnShellReady));
            base.Subject().RemoveRowCountChanged(new RowCountHandler(this.OnRowCountChanged));
            base.Subject().RemoveResultsFetched(new ResultsFetchedHandler(this.OnResultsFetched));
            base.Subject().RemoveOutputReceived(new OutputReceivedHandler(this.OnOutputReceived));
            base.Subject().RemoveOutputDetail(new OutputDetailHandler(this.OnOutputDetail));
        }
        
        private void OnRowCountChanged(int count)
        {
            base.Provider().UpdateRowsCount(count);
        }
        
        private void OnOutputDetail(int index, string message, bool first, bool second)
        {
            base.Provider().SetBarMessage(index, message, first, second);
        }
        
        /// <summary>
        /// The argument order differs between the event (message, index) and the view call (index,
        /// message).
        /// </summary>
        private void OnOutputReceived(string message, int index)
        {
            base.Provider().AddProgressBar(index, message);
        }
    }
}
