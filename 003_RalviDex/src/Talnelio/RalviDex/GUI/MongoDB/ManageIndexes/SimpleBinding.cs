
using MongoDB.Driver;

namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    /// <summary>
    /// Keeps a text value and an enabled flag in sync between model and view; the caption is pushed
    /// one way only.
    /// </summary>
    internal class SimpleBinding : PresenterBase<ISimpleModel, ISimpleView>, IProvider<ISimpleModel, ISimpleView>, ISimpleBinding
    {
        public SimpleBinding(ISimpleModel model, ISimpleView view) : base(model, view)
        {
            BindingExtensions2.BindTextEditor(this.Subject().TextProperty(), this.Provider().TextEditor());
            BindingExtensions2.BindBoolEditor(this.Subject().EnabledProperty(), this.Provider().EnabledEditor());
        }

        /// <summary>
        /// The caption has no editor binding, so it is refreshed only when the base presenter asks
        /// for a view update.
        /// </summary>
        protected override void UpdateView()
        {
            this.Provider().SetCaption(this.Subject().Caption());
        }
    }
}
