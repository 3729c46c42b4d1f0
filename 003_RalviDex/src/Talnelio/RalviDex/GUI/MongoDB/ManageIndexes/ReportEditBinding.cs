/*
 * Binds an operations list model to its view. The constructor subscribes to three model
 * notifications and two view notifications, and binds buttons, check boxes and text editors to
 * model values. The list is rebuilt whole each time rows change or the window is applied. Each
 * model row item becomes an OperationInfo, the full list goes to the view, and the focused id and
 * recent filters are then reapplied. Focus and recent-filter picks in the view go back through the
 * model's page size setters, and OnReverting detaches the five handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class ReportEditBinding : WindowPresenterBase<IDataGridModel, IDocumentSet>, ICloseablePresenter<IDataGridModel, IDocumentSet>, IPairedSource<IDataGridModel, IDocumentSet>, IReportEditBinding
    {
        public ReportEditBinding(IDataGridModel model, IDocumentSet view, IBinder2 binder) : base(model, view, binder)
        {
            // The three model notifications; OnReverting removes them together with the two view
            // notifications.
            base.Subject().AddRowHandler(new RowHandler(this.OnRowsChanged));
            base.Subject().AddPageHandler(new PageHandler(this.OnPageChanged));
            base.Subject().AddSortHandler(new AddPageHandler(this.OnRecentFiltersChanged));
            BindingExtensions.BindTo(base.Subject().GetPrimaryGrid(), base.Provider().GetRefreshButton());
            BindingExtensions.BindTo(base.Subject().GetSecondaryGrid(), base.Provider().GetKillButton());
            BindingExtensions2.BindBoolEditor(base.Subject().GetSecondCell(), base.Provider().GetShowActiveOnlyCheck());
            BindingExtensions2.BindBoolEditor(base.Subject().GetFirstCell(), base.Provider().GetShowOwnOnlyCheck());
            BindingExtensions2.BindTextEditor(base.Subject().GetHeaderRow(), base.Provider().GetFilterEditor());
            BindingExtensions.BindTo(base.Subject().GetFirstColumnSet(), base.Provider().GetApplyFilterButton());
            BindingExtensions.BindTo(base.Subject().GetSecondColumnSet(), base.Provider().GetDiscardFilterButton());
            BindingExtensions2.BindTextEditor(base.Subject().GetFirstRow(), base.Provider().GetMessageEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetSecondRow(), base.Provider().GetDocumentEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetThirdRow(), base.Provider().GetLocksEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetFourthRow(), base.Provider().GetLockStatsEditor());
            BindingExtensions.BindTo(base.Subject().GetThirdColumnSet(), base.Provider().GetOptionsButton());
            base.Provider().AddFocusedNodeChanged(new FocusedNodeChangedHandler(this.OnFocusedNodeChanged));
            base.Provider().AddRecentFilterSelected(new RecentFilterSelectedHandler(this.OnRecentFilterSelected));
        }
        
        protected override void OnApplying()
        {
            this.RefreshOperations();
        }
        
        protected override void OnReverting()
        {
            base.Subject().RemoveRowHandler(new RowHandler(this.OnRowsChanged));
            base.Subject().RemoveAddPageHandler(new PageHandler(this.OnPageChanged));
            base.Subject().RemoveSortHandler(new AddPageHandler(this.OnRecentFiltersChanged));
            base.Provider().RemoveFocusedNodeChanged(new FocusedNodeChangedHandler(this.OnFocusedNodeChanged));
            base.Provider().RemoveRecentFilterSelected(new RecentFilterSelectedHandler(this.OnRecentFilterSelected));
        }
        
        private void OnPageChanged()
        {
            // The model's GetPageSize value is used as the focused operation id in the view.
            base.Provider().SetFocusedOperationId(base.Subject().GetPageSize());
        }
        
        private void OnRowsChanged()
        {
            this.RefreshOperations();
        }
        
        private void OnRecentFiltersChanged()
        {
            // Refreshes only the recent filter names; RefreshOperations also resends them after a
            // full list update.
            base.Provider().SetRecentFilters(base.Subject().GetRowNames());
        }
        
        private void OnFocusedNodeChanged()
        {
            // A focus change goes back through SetPageSize2, while a recent-filter pick in
            // OnRecentFilterSelected goes through SetPageSize with the picked index.
            base.Subject().SetPageSize2(base.Provider().GetFocusedOperationId());
        }
        
        private void OnRecentFilterSelected(int index)
        {
            base.Subject().SetPageSize(index);
        }
        
        private void RefreshOperations()
        {
            // ToList runs every conversion now, so the view gets a finished list rather than a
            // deferred query over the model's rows. No row items give an empty list.
            IEnumerable<OperationInfo> enumerable = (from progress in base.Subject().GetRowItems()
            select ReportEditBinding.ToOperationInfo(progress)).ToList<OperationInfo>();
            base.Provider().RefreshOperations(enumerable);
            // The focus id is set after the new list is sent, so it refers to the rows just
            // delivered.
            base.Provider().SetFocusedOperationId(base.Subject().GetPageSize());
            base.Provider().SetRecentFilters(base.Subject().GetRowNames());
        }
        
        /// <summary>
        /// Static and stateless; RefreshOperations calls it once per row item.
        /// </summary>
        private static OperationInfo ToOperationInfo(OperationProgress progress)
        {
            // OperationInfo's members take OperationProgress's by declaration order. A start tick
            // count of zero or less shows as an empty string; positive values print with invariant
            // culture, for example 637000000000000000 with no group separators.
            return new OperationInfo(progress.Index){ConnectionId = progress.IndexLabel, IsActive = progress.IsCancelled, AppName = progress.Label, Client = progress.Scope, ThreadId = ((progress.StartTicks > 0L) ? progress.StartTicks.ToString(System.Globalization.CultureInfo.InvariantCulture) : string.Empty), OperationIdText = progress.Title, DurationMs = progress.EndTicks, IsKillPending = progress.IsRunning, Namespace = progress.Target, Description = progress.Description, OperationType = progress.Source, Progress = progress.ProgressText};
        }
    }
}
