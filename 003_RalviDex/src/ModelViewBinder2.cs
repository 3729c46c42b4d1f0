/*
 * Links a document batch model to a document writer view. Bind checks both arguments, stores them,
 * binds the model's refresh action to the view's target, and subscribes to the model's state
 * changes. OnModelEvent reads the two fields set by Bind. On Execute it builds a ViewData from the
 * model's flags, modes and field order, hands it to the writer, and then inserts the model's
 * documents into the view.
 */
using System;

class ModelViewBinder2 : IFunctionStore
{
    //Private variables

    private IDocumentBatch model;
    private IDocumentWriter view;

    //Public methods

    public void Bind(IDocumentBatch model, IDocumentWriter view)
    {
        // Both arguments are checked before either field is assigned, so a null argument leaves
        // the fields as they were.
        if (model == null)
            throw new ArgumentNullException("model");

        if (view == null)
            throw new ArgumentNullException("view");

        this.model = model;
        this.view = view;
        BindingExtensions.BindTo(this.model.RefreshAction(), this.view.Target());

        this.model.AddStateChanged(new ModelEventHandler(this.OnModelEvent));
    }

    //Private methods

    private void OnModelEvent(StateChangedArgs args)
    {
        ModelCommandKind kind = args.State();
        switch (kind)
        {
            case ModelCommandKind.Execute:
                {
                    IDocumentWriter writer = this.view;
                    ViewData data = new ViewData();

                    data.SetAllowPartial(this.model.HasSsl());
                    data.SetSecondaryPreferred(this.model.HasAuthentication());
                    data.SetCacheResults(this.model.HasCompression());
                    data.SetReadPreference(this.model.AuthMode());
                    data.SetWriteConcern(this.model.ConnectionType());
                    // ToTargetKind converts the field order. A value other than None, Ascending or
                    // Descending throws there, before the writer is called.
                    data.SetCursor(ModelViewBinder2.ToTargetKind(this.model.ReadPreference()));

                    writer.Execute(data);
                    // The documents are inserted after Execute, with the model's IsLoaded flag
                    // passed alongside them.
                    this.view.InsertBatch(this.model.Documents(), this.model.IsLoaded());

                    return;
                }
        }
        // Any state other than Execute throws.
        throw new ArgumentOutOfRangeException();
    }

    private static TargetKind ToTargetKind(FieldOrder value)
    {
        switch (value)
        {
            case FieldOrder.None:
                return TargetKind.None;
            case FieldOrder.Ascending:
                return TargetKind.Ascending;
            case FieldOrder.Descending:
                return TargetKind.Descending;
            default:
                throw new ArgumentOutOfRangeException("value", value, null);
        }
    }
}
