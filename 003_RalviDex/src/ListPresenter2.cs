/*
 * Links an IMySqlDatabase2 model to an ITreeNodeAccessor view. Six model values are bound to view
 * nodes through ModelBinder, and the view's node-expanded request is answered with the model's
 * table names. Detach, registered on the model's error event, removes both handlers.
 */
using System;
using System.Collections.Generic;

public class ListPresenter2 : IListPresenter
{
    public ListPresenter2(IMySqlDatabase2 model, ITreeNodeAccessor view)
    {
        if (model == null)
        {
            throw new System.ArgumentNullException("model");
        }
        if (view == null)
        {
            throw new System.ArgumentNullException("view");
        }
        this.model = model;
        this.view = view;
        ModelBinder.BindText(model.GetParameters(), view.GetParentNode());
        ModelBinder.BindInteger(model.GetReader(), view.GetChildNodes());
        ModelBinder.BindText(model.GetInputs(), view.GetNodeText());
        ModelBinder.BindText(model.GetOutputs(), view.GetNodeIcon());
        ModelBinder.BindInteger(model.GetResultSet(), view.GetNodeChildren());
        ModelBinder.BindText(model.GetMetadata(), view.GetNodeRoot());
        model.AddErrorHandler(new ErrorHandler2(this.Detach));
        view.AddNodeExpandedHandler(new DatabaseListHandler(this.ProvideTableNames));
    }

    private void Detach()
    {
        // New delegate instances match the registered ones because they share target and method;
        // after this the view no longer gets table names from this presenter.
        this.model.RemoveErrorHandler(new ErrorHandler2(this.Detach));
        this.view.RemoveNodeExpandedHandler(new DatabaseListHandler(this.ProvideTableNames));
    }

    private void ProvideTableNames(out System.Collections.Generic.IEnumerable<string> names)
    {
        names = this.model.GetTableNames();
    }

    private readonly IMySqlDatabase2 model;

    private readonly ITreeNodeAccessor view;
}
