/*
 * Presenter that links an item-list view to a role view. At construction it binds four document
 * editors of the view to four role editors of the model. Whenever the view's document set changes,
 * it converts every credential item into ConnectionParameters and passes the whole list to the
 * model.
 */
using System.Collections.Generic;
using System.Linq;

internal sealed class ItemBindingList : Presenter<IItemListView, IRoleView>, IViewPresenter, IControllerHost<IItemListView, IRoleView>, IPresenterBinding<IItemListView, IRoleView>, IBindingSource<IItemListView, IRoleView>
{
    public ItemBindingList(IItemListView view, IRoleView model, ViewContext context) : base(view, model, context)
    {
        BindingExtensions3.BindEditor(this.GetFirst().GetDocumentSource(), this.GetSecond().GetRoleTree());
        BindingExtensions3.BindEditor(this.GetFirst().GetDocumentPath(), this.GetSecond().GetRoleCheck());
        BindingExtensions3.BindEditor(this.GetFirst().GetDocumentMeta(), this.GetSecond().GetRoleEditor());
        BindingExtensions3.BindEditor(this.GetFirst().GetDocumentValue(), this.GetSecond().GetRoleBadge());
        this.GetFirst().AddDocumentHandler(new StartHandler2(this.OnDocumentsChanged));
    }

    protected override void DetachHandlers()
    {
        base.DetachHandlers();
        this.GetFirst().RemoveDocumentHandler(new StartHandler2(this.OnDocumentsChanged));
    }

    private void OnDocumentsChanged()
    {
        this.GetSecond().SetConnections(ToParameters(this.GetFirst().GetDocumentItems()));
    }

    private static IEnumerable<ConnectionParameters> ToParameters(IEnumerable<ConnectionCredentials> credentials)
    {
        // ToList builds the converted items at once, so the model receives a finished list rather
        // than a lazy query that would reread the view's items later.
        return credentials
            .Select(item => new ConnectionParameters(item.GetHost(), item.GetDatabase(), item.GetUsername(), item.GetPassword()))
            .ToList();
    }
}
