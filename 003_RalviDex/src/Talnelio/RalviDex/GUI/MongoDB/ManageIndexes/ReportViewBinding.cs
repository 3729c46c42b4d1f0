/*
 * Binds a log and selection model to a list view. The constructor binds two selection lists, four
 * text filters, two integer sorts and one boolean to view editors, then subscribes to three model
 * notifications and two view requests. Changed model entries are turned row by row into RowInfo
 * objects chosen by each entry's flags. Selection changes, clears and applying the window push
 * name lists to the view. The view's create request reads all names from the model and turns any
 * exception into an error message. Its delete request writes the view's names back as the model's
 * selection names.
 */
using System;
using System.Collections.Generic;


using MongoDB.Driver;

namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class ReportViewBinding : WindowPresenterBase<ISelectionModel, IListModel>, ICloseablePresenter<ISelectionModel, IListModel>, IPairedSource<ISelectionModel, IListModel>, IReportViewBinding
    {
        public ReportViewBinding(ISelectionModel model, IListModel view, IBinder2 binder) : base(model, view, binder)
        {
            BindingExtensions.BindTo(base.Subject().GetFirstSelection(), base.Provider().GetPrimaryList());
            BindingExtensions.BindTo(base.Subject().GetLastSelection(), base.Provider().GetSecondaryList());
            BindingExtensions2.BindTextEditor(base.Subject().GetFirstFilter(), base.Provider().GetFirstRange());
            BindingExtensions2.BindTextEditor(base.Subject().GetSecondFilter(), base.Provider().GetSecondRange());
            // The fourth filter binds to the second index editor and the third filter to the
            // first, crossed compared with the calls around them.
            BindingExtensions2.BindTextEditor(base.Subject().GetFourthFilter(), base.Provider().GetSecondIndex());
            BindingExtensions2.BindTextEditor(base.Subject().GetThirdFilter(), base.Provider().GetFirstIndex());
            BindingExtensions2.BindIntegerEditor(base.Subject().GetFirstSort(), base.Provider().GetFirstSlot());
            BindingExtensions2.BindIntegerEditor(base.Subject().GetSecondSort(), base.Provider().GetSecondSlot());
            BindingExtensions2.BindBoolEditor(base.Subject().GetGroupSort(), base.Provider().GetCursor());
            base.Subject().AddSortHandler(new RemoveHandler(this.OnEntriesChanged));
            base.Subject().AddChangeHandler(new RenameHandler(this.OnSelectionChanged));
            base.Subject().AddFilterHandler(new UpdateHandler(this.OnCleared));
            base.Provider().AddCreateHandler(new CreateHandler(this.OnCreating));
            base.Provider().AddDeleteHandler(new DeleteHandler(this.OnDeleting));
        }
        
        private void OnEntriesChanged(IEnumerable<LogMessages> entries)
        {
            base.Provider().SetRecords(ReportViewBinding.ToRows(entries));
        }
        
        /// <summary>
        /// Builds a new list in one pass; empty input gives an empty list, and a null sequence
        /// throws in the foreach.
        /// </summary>
        private static IEnumerable<RowInfo> ToRows(IEnumerable<LogMessages> entries)
        {
            List<RowInfo> rows = new List<RowInfo>();
            foreach (LogMessages entry in entries)
            {
                rows.Add(ReportViewBinding.ToRow(entry));
            }
            return rows;
        }
        
        private static RowInfo ToRow(LogMessages entry)
        {
            // Flags are tested in priority order: Recursive, then HasRange, then HasAlias, and an
            // entry with none of them becomes a name-and-flag row. For example, an entry with both
            // HasRange and HasAlias set gives a range row, and its Alias is ignored.
            if (entry.Recursive)
            {
                return RowInfo.FromName(entry.Name);
            }
            if (entry.HasRange)
            {
                // Range and alias rows take Path, while recursive and fallback rows take Name.
                return RowInfo.FromNameAndRange(entry.Path, entry.Offset, entry.Length);
            }
            if (entry.HasAlias)
            {
                return RowInfo.FromNameAndValue(entry.Path, entry.Alias);
            }
            return RowInfo.FromNameAndFlag(entry.Name, entry.Overwrite);
        }
        
        private void OnSelectionChanged()
        {
            base.Provider().SetAliases(base.Subject().GetSelectionNames());
        }
        
        private void OnCleared()
        {
            base.Provider().ClearAll();
        }

        /// <summary>
        /// Both out parameters are assigned on every path. On success the error is empty. On any
        /// exception the names are an empty array and the error carries the exception message, so
        /// an exception from GetAllNames never reaches the view.
        /// </summary>
        private void OnCreating(out IEnumerable<string> names, out string error)
        {
            try
            {
                names = base.Subject().GetAllNames();
                error = string.Empty;
            }
            catch (Exception ex)
            {
                names = new string[0];
                error = ex.Message;
            }
        }
        
        private void OnDeleting()
        {
            // The names now in the view become the model's selection names.
            base.Subject().SetSelectionNames(base.Provider().GetNames());
        }
        
        /// <summary>
        /// Pushes five name lists when the window is applied; three fill the items of the range and
        /// index editors bound in the constructor.
        /// </summary>
        protected override void OnApplying()
        {
            base.Provider().SetNames(base.Subject().GetSelectedNames());
            base.Provider().SetNameList(base.Subject().GetSelectionNames());
            base.Provider().GetFirstRange().SetItems(base.Subject().GetHiddenNames());
            base.Provider().GetFirstIndex().SetItems(base.Subject().GetSelectedNameList());
            base.Provider().GetSecondIndex().SetItems(base.Subject().GetVisibleNames());
        }
        
        protected override void OnReverting()
        {
            base.Subject().RemoveSortHandler(new RemoveHandler(this.OnEntriesChanged));
            base.Subject().RemoveChangeHandler(new RenameHandler(this.OnSelectionChanged));
            base.Subject().RemoveFilterHandler(new UpdateHandler(this.OnCleared));
            base.Provider().RemoveCreateHandler(new CreateHandler(this.OnCreating));
            base.Provider().RemoveDeleteHandler(new DeleteHandler(this.OnDeleting));
        }        
    }
}
