/*
 * Binds the model's layout to the view's buttons. It relays the model's click and focus
 * notifications, each carrying a button name, to the view as state and visibility changes.
 * UpdateView is empty, so all view changes come through these handlers.
 */
using System.Windows.Forms;


using MongoDB.Driver;

namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class FilterBinding : PresenterBase<IFormControl, IToolbarState>, IProvider<IFormControl, IToolbarState>, ICollectionAddPresenter
    {
        public FilterBinding(IFormControl model, IToolbarState view) : base(model, view)
        {
            BindingExtensions.BindTo(base.Subject().GetLayout(), base.Provider().GetButtons());
            base.Subject().AddClickHandler(new ClickHandler2(this.OnClick));
            base.Subject().AddFocusHandler(new FocusHandler(this.OnFocus));
        }
        
        protected override void UpdateView()
        {
        }
      
        private void OnClick(string name, bool state)
        {
            base.Provider().SetButtonState(name, state);
        }

        private void OnFocus(string name, bool visible)
        {
            base.Provider().SetButtonVisible(name, visible);
        }
    }
}
