/*
 * Connects an ISqlDatabase2 model to an ITreeNodeEvents view. The constructor binds seven model
 * values to view nodes through ModelBinder and registers three handlers; afterwards the view pulls
 * table or view names from the model through out-parameter callbacks. Detach, registered on the
 * model's executed event, unregisters all three handlers, which ends the link.
 */
using System;
using System.Collections.Generic;

public class DetailsPresenter : IDetailsPresenter
{
    public DetailsPresenter(ISqlDatabase2 model, ITreeNodeEvents view)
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
        ModelBinder.BindText(model.GetSqlParameters(), view.GetNodeOwner());
        ModelBinder.BindFlag(model.GetIndexes(), view.GetNodeLeft());
        ModelBinder.BindFlag(model.GetKeys(), view.GetNodeRight());
        ModelBinder.BindText(model.GetConstraints(), view.GetNodeLabel());
        ModelBinder.BindText(model.GetTriggers(), view.GetNodeTag());
        ModelBinder.BindInteger(model.GetProcedureResult(), view.GetNodeData());
        ModelBinder.BindText(model.GetStoredRoutines(), view.GetNodeState());
        // Registering Detach here lets the presenter unhook itself when the model raises this
        // event; the other two registrations answer requests from the view.
        model.AddExecutedHandler(new DetailsChangedHandler(this.Detach));
        view.AddNodeSelectedHandler(new RetrieveServersHandler(this.ProvideTables));
        view.AddNodeCollapsedHandler(new PrimaryItemsRequestHandler(this.ProvideViews));
    }

    private void Detach()
    {
        // Removal uses new delegate instances, which compare equal to the registered ones because
        // they share target and method.
        this.model.RemoveExecutedHandler(new DetailsChangedHandler(this.Detach));
        this.view.RemoveNodeSelectedHandler(new RetrieveServersHandler(this.ProvideTables));
        this.view.RemoveNodeCollapsedHandler(new PrimaryItemsRequestHandler(this.ProvideViews));
    }

    private void ProvideViews(out System.Collections.Generic.IEnumerable<string> names)
    {
        names = this.model.GetViews();
    }

    private void ProvideTables(out System.Collections.Generic.IEnumerable<string> names)
    {
        names = this.model.GetTables();
    }

    private readonly ISqlDatabase2 model;

    private readonly ITreeNodeEvents view;
}
