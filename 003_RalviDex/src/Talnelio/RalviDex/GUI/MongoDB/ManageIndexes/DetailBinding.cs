
namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    /// <summary>
    /// Binds two commands and fourteen grid column editors to the model; visibility and a flag are
    /// pushed one way on update.
    /// </summary>
    internal class DetailBinding : PresenterBase<IChangeNotifier, IColumnCollection>, IPairedSource<IChangeNotifier, IColumnCollection>, IDetailBinding
    {
        public DetailBinding(IChangeNotifier model, IColumnCollection view) : base(model, view)
        {
            BindingExtensions.BindTo(base.Subject().GetOwner(), base.Provider().GetPrimaryColumn());
            BindingExtensions.BindTo(base.Subject().GetSource(), base.Provider().GetSecondaryColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetState(), base.Provider().GetNameColumn());
            BindingExtensions2.BindBoolEditor(base.Subject().GetFirstLink(), base.Provider().GetFirstColumn());
            BindingExtensions2.BindBoolEditor(base.Subject().GetSecondLink(), base.Provider().GetSecondColumn());
            BindingExtensions2.BindBoolEditor(base.Subject().GetThirdLink(), base.Provider().GetThirdColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetFirstValue(), base.Provider().GetMarginColumn());
            BindingExtensions2.BindBoolEditor(base.Subject().GetFourthLink(), base.Provider().GetFourthColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetThirdValue(), base.Provider().GetLabelColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetSecondValue(), base.Provider().GetTitleColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetFourthValue(), base.Provider().GetWidthColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetFifthValue(), base.Provider().GetHeightColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetSixthValue(), base.Provider().GetOffsetColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetSeventhValue(), base.Provider().GetSpanColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetEighthValue(), base.Provider().GetGapColumn());
            BindingExtensions2.BindTextEditor(base.Subject().GetNinthValue(), base.Provider().GetHiddenColumn());
        }
        
        protected override void UpdateView()
        {
            // The view is visible only while the ninth value has a value.
            base.Provider().SetVisible(base.Subject().GetNinthValue().HasValue());
            base.Provider().SetFlag(base.Subject().GetIsActive());
        }
    }
}
