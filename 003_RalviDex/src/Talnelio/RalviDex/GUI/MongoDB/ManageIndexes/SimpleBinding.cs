
/*
 * Binds the Brush value to the view's name editor and Size to its drop option check; each view
 * refresh sets the document name from Label.
 */
using MongoDB.Driver;

namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class SimpleBinding : PresenterBase<IWidget2, IRecentDocument>, IProvider<IWidget2, IRecentDocument>, ISimpleBinding
    {
        public SimpleBinding(IWidget2 model, IRecentDocument view) : base(model, view)
        {
            BindingExtensions2.BindTextEditor(this.Subject().Brush, this.Provider().GetNameBinding());
            BindingExtensions2.BindBoolEditor(this.Subject().Size, this.Provider().GetDropOptionBinding());
        }

        protected override void UpdateView()
        {
            this.Provider().SetDocumentName(this.Subject().Label);
        }
    }
}
