
/*
 * Binds a host model to a panel layout view at construction. Text, boolean and list values go to
 * named panels and borders, one command goes to the content panel, and the command set goes to the
 * status panel through CopyValues rather than a Bind call. UpdateView then passes the busy, loaded
 * and dirty flags to the view.
 */
namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class ResultBinding : PresenterBase<IViewModelHost, IPanelLayout>, IProvider<IViewModelHost, IPanelLayout>, ISequenceDropPresenter
    {
        public ResultBinding(IViewModelHost model, IPanelLayout view) : base(model, view)
        {
            BindingExtensions2.BindTextEditor(base.Subject().GetPrimaryModel(), base.Provider().GetHeaderPanel());
            BindingExtensions2.BindBoolEditor(base.Subject().GetSecondaryModel(), base.Provider().GetBodyPanel());
            BindingExtensions2.BindTextEditor(base.Subject().GetTertiaryModel(), base.Provider().GetFooterPanel());
            BindingExtensions2.BindTextEditor(base.Subject().GetQuaternaryModel(), base.Provider().GetSidePanel());
            BindingExtensions2.BindBoolEditor(base.Subject().GetFirstHost(), base.Provider().GetLeftPanel());
            BindingExtensions2.BindBoolEditor(base.Subject().GetSecondHost(), base.Provider().GetRightPanel());
            BindingExtensions2.BindTextEditor(base.Subject().GetFirstItem(), base.Provider().GetTopBorder());
            BindingExtensions2.BindTextEditor(base.Subject().GetSecondItem(), base.Provider().GetBottomBorder());
            BindingExtensions2.BindListEditor(base.Subject().GetFirstBinding(), base.Provider().GetHorizontalSpacing());
            BindingExtensions2.BindListEditor(base.Subject().GetSecondBinding(), base.Provider().GetVerticalSpacing());
            BindingExtensions.BindTo(base.Subject().GetThirdBinding(), base.Provider().GetContentPanel());
            ModelViewBinder.CopyValues(base.Subject().GetCommandSet(), base.Provider().GetStatusPanel());
        }
        
        protected override void UpdateView()
        {
            // The three flags are read fresh on each refresh and sent in one call, so the view
            // receives them as a set.
            base.Provider().SetLayoutFlags(base.Subject().GetIsBusy(), base.Subject().GetIsLoaded(), base.Subject().GetIsDirty());
        }
    }
}
