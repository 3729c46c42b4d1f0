/*
 * Handles a menu choice for a node: only TextIconItem entries are acted on, their text is resolved
 * against the node, and the resulting name goes with the node's element entry to the row copier.
 */
using System;

internal sealed class OpenItemCommand : IPageMapper
{
  private readonly IRowCopier rowCopier;
  private readonly IErrorLogger errorLogger;

  public OpenItemCommand(IRowCopier copier, IErrorLogger logger)
  {
    rowCopier = copier;
    errorLogger = logger;
  }

  public void MapRecord(INodeBase node, MenuNode menuItem)
  {
    TextIconItem item = menuItem as TextIconItem;
    if (item == null)
      return;
    IDocumentEntry entry = ElementHelpers.AsElementNode(node);
    string text;
    try
    {
      text = node.ResolveName(item.GetItemText());
    }
    catch (Exception ex)
    {
      // A resolution failure is shown to the user and stops the command before anything is passed
      // to the copier.
      errorLogger.ShowError(ex.Message);
      return;
    }
    rowCopier.Subscribe(entry, true, text);
  }
}
