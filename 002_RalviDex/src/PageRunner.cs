/*
 * Editor action that applies a bound node by asking the storage service to update its foreign key,
 * and shows any resulting exception through the error logger instead of throwing it. Bind must be
 * called before ApplyChanges or GetTitle, because both read the node field, which is null until
 * then.
 */
using System;

internal sealed class PageRunner : StatefulBase, IEditorView2, IPageActions
{
    private readonly IStorageService storage;
    private readonly IErrorLogger2 errorLogger;
    private BindingNode node;

    public PageRunner(IStorageService storage, IErrorLogger2 errorLogger)
    {
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399419741));
        }
        if (errorLogger == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399419722));
        }
        this.storage = storage;
        this.errorLogger = errorLogger;
    }

    public void Bind(BindingNode node)
    {
        if (node == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399419719));
        }
        this.node = node;
        // The node is stored first so that anything triggered by NotifyIfReady can read it.
        this.NotifyIfReady();
    }

    public override void ApplyChanges()
    {
        try
        {
            this.storage.UpdateForeignKey(this.node);
            // CompleteLoad runs only after a successful update; on failure the error is shown and
            // the method returns normally.
            this.CompleteLoad();
        }
        catch (Exception exception)
        {
            this.errorLogger.ShowError(exception);
        }
    }

    protected override bool CanRefresh()
    {
        return true;
    }

    public string GetTitle() => this.node.GetTooltip();
}
