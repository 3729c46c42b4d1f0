
namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    /// <summary>
    /// Pushes every edit in the value editor straight into the model, then rereads items, value and
    /// apply state from it.
    /// </summary>
    internal class PageBinding : PresenterBase<IInitializableCommand, IPageView>, IProvider<IInitializableCommand, IPageView>, IPageBinding
    {
        public PageBinding(IInitializableCommand model, IPageView view) : base(model, view)
        {
            this.Provider().ValueEditor().AddValueChanged(new ValueChangedHandler2<string>(this.OnValueChanged));
        }

        protected override void UpdateView()
        {
            this.RefreshView();
        }

        /// <summary>
        /// The model may adjust the value it was given, so the view is refreshed from the model
        /// after each write.
        /// </summary>
        private void ApplyValue()
        {
            this.Subject().SetValue(this.Provider().ValueEditor().GetValue());
            this.RefreshView();
        }

        /// <summary>
        /// Writing the value back into the editor may raise the value-changed event again; the
        /// model holds the value that re-enters.
        /// </summary>
        private void RefreshView()
        {
            this.Provider().SetItems(this.Subject().Items());
            this.Provider().ValueEditor().SetValue(this.Subject().Value);
            this.Provider().ApplyButton().SetEnabled(this.Subject().CanApply());
        }

        private void OnValueChanged(IValueChangedArgs<string> args)
        {
            this.ApplyValue();
        }
    }
}
