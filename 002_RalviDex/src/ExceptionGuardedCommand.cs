/*
 * Performs three user actions on the pages of a node view: removing, renaming and adding one. Each
 * is guarded so that an exception from the node view is shown through the error logger instead of
 * propagating. Removal first asks the schema lookup whether to proceed, using a message built
 * around the page's tooltip. Renaming and adding prompt for a name through the value reader and
 * stop if the prompt is declined.
 */
using System;

#nullable disable

internal sealed class ExceptionGuardedCommand : CommandBase3
{
    private readonly IValueReader valueReader;
    private readonly INodeView nodeView;
    private readonly ISchemaLookup schemaLookup;
    private readonly IErrorLogger2 errorLogger;
    private readonly IDocumentCollectionEditor collectionEditor;

    /// <summary>
    /// Every dependency is required, and a null argument throws ArgumentNullException before the
    /// command can be used.
    /// </summary>
    public ExceptionGuardedCommand(INodeView nodeView, IDocumentCollectionEditor collectionEditor, IValueReader valueReader, ISchemaLookup schemaLookup, IErrorLogger2 errorLogger)
    {
        this.nodeView = nodeView != null ? nodeView : throw new ArgumentNullException(StringLookup.GetString(-1399414241));
        this.valueReader = valueReader ?? throw new ArgumentNullException(StringLookup.GetString(-1399414238));
        this.schemaLookup = schemaLookup ?? throw new ArgumentNullException(StringLookup.GetString(-1399414219));
        this.errorLogger = errorLogger ?? throw new ArgumentNullException(StringLookup.GetString(-1399414216));
        this.collectionEditor = collectionEditor ?? throw new ArgumentNullException(StringLookup.GetString(-1399414205));
    }

    public void Detach(IPageReader page)
    {
        if (!this.schemaLookup.IsActive(StringLookup.GetString(-1399597334) + page.GetTooltip() + StringLookup.GetString(-1399414186)))
            return;
        try
        {
            this.nodeView.RemoveItem(page);
        }
        catch (Exception ex)
        {
            this.errorLogger.ShowError(ex.Message);
        }
    }

    public void Rename(IPageReader page)
    {
        string name = page.GetTooltip();
        // The prompt is prefilled with the current tooltip, so declining it or confirming the same
        // text leaves the page untouched.
        if (!this.valueReader.Prompt(StringLookup.GetString(-1399654828), StringLookup.GetString(-1399414170), ref name, false) || page.GetTooltip() == name)
            return;
        try
        {
            this.nodeView.RenameItem(page, name);
        }
        catch (Exception ex)
        {
            this.errorLogger.ShowError(ex.Message);
        }
    }

    public void Initialize()
    {
        // The suggested name comes from GenerateUniqueName over the current items, seeded with a
        // fixed base string.
        string name = this.nodeView.Items().GenerateUniqueName(StringLookup.GetString(-1399414160), true);
        if (!this.valueReader.Prompt(StringLookup.GetString(-1399655970), StringLookup.GetString(-1399414170), ref name, false))
            return;
        try
        {
            IPageReader page = this.nodeView.AddItem(name);
            // Selection happens only after AddItem succeeds; if either call throws, the error is
            // shown and nothing further runs.
            this.collectionEditor.SetDocumentSelected(page, true);
        }
        catch (Exception ex)
        {
            this.errorLogger.ShowError(ex.Message);
        }
    }
}
