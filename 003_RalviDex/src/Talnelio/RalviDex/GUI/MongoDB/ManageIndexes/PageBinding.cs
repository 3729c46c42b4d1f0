
/*
 * Keeps an entry model and a name editor in step. Editing the name copies it into the model's
 * Value and then refreshes the view. A refresh shows Key as the document name, writes Value back
 * to the editor and enables OK only while the model is dirty.
 */
namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class PageBinding : PresenterBase<IInitializableCommand, IEntryView>, IProvider<IInitializableCommand, IEntryView>, IPageBinding
    {
        public PageBinding(IInitializableCommand model, IEntryView view) : base(model, view)
        {
            this.Provider().GetNameBinding().AddValueChanged(new ValueChangedHandler2<string>(this.OnValueChanged));
        }

        protected override void UpdateView()
        {
            this.RefreshView();
        }

        private void ApplyValue()
        {
            this.Subject().Value = this.Provider().GetNameBinding().GetValue();
            this.RefreshView();
        }

        private void RefreshView()
        {
            this.Provider().SetDocumentName(this.Subject().Key);
            this.Provider().GetNameBinding().SetValue(this.Subject().Value);
            this.Provider().GetOkBinding().SetEnabled(this.Subject().IsDirty());
        }

        private void OnValueChanged(IValueChangedArgs<string> args)
        {
            this.ApplyValue();
        }
    }
}
