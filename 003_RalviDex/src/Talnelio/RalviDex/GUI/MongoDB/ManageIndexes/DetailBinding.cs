
/*
 * Binds an index-detail model to its editing view in the constructor. Two model commands go to the
 * add-and-continue and show-command buttons, nine text values go to the editors named after index
 * options, and four boolean links go to the background, drop-duplicates, unique and sparse checks.
 * UpdateView then derives two view states from the model: whether the partial filter editor is
 * shown and whether the whole view is read only.
 */
namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class DetailBinding : PresenterBase<IChangeNotifier, IColumnCollection>, IPairedSource<IChangeNotifier, IColumnCollection>, IDetailBinding
    {
        public DetailBinding(IChangeNotifier model, IColumnCollection view) : base(model, view)
        {
            BindingExtensions.BindTo(base.Subject().GetOwner(), base.Provider().GetAddAndContinueButton());
            BindingExtensions.BindTo(base.Subject().GetSource(), base.Provider().GetShowCommandButton());
            BindingExtensions2.BindTextEditor(base.Subject().GetState(), base.Provider().GetIndexNameEditor());
            BindingExtensions2.BindBoolEditor(base.Subject().GetFirstLink(), base.Provider().GetCreateInBackgroundCheck());
            BindingExtensions2.BindBoolEditor(base.Subject().GetSecondLink(), base.Provider().GetDropDuplicatesCheck());
            BindingExtensions2.BindBoolEditor(base.Subject().GetThirdLink(), base.Provider().GetUniqueCheck());
            BindingExtensions2.BindTextEditor(base.Subject().GetFirstValue(), base.Provider().GetKeysEditor());
            BindingExtensions2.BindBoolEditor(base.Subject().GetFourthLink(), base.Provider().GetSparseCheck());
            BindingExtensions2.BindTextEditor(base.Subject().GetThirdValue(), base.Provider().GetLanguageOverrideEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetSecondValue(), base.Provider().GetDefaultLanguageEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetFourthValue(), base.Provider().GetWeightsEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetFifthValue(), base.Provider().GetBucketSizeEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetSixthValue(), base.Provider().GetBitsEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetSeventhValue(), base.Provider().GetMinEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetEighthValue(), base.Provider().GetMaxEditor());
            BindingExtensions2.BindTextEditor(base.Subject().GetNinthValue(), base.Provider().GetPartialFilterEditor());
        }
        
        /// <summary>
        /// Reads only state flags; the edited values travel through the bindings made in the
        /// constructor.
        /// </summary>
        protected override void UpdateView()
        {
            // Visibility follows the IsBusy state of the same model value that is bound to the
            // partial filter editor, not that value's text.
            base.Provider().SetPartialFilterVisible(base.Subject().GetNinthValue().IsBusy());
            // A true GetIsActive switches the whole view into read-only mode.
            base.Provider().SetReadOnlyMode(base.Subject().GetIsActive());
        }
    }
}
