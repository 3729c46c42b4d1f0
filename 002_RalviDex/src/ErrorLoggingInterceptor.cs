/*
 * Passes a tab host's title to the node collections of its parent page set. Each collection gets
 * the title, or null when the tab host is a placeholder; if the page set holds none, the mapped
 * node is used when it is itself a collection.
 */
using System;

internal sealed class ErrorLoggingInterceptor : IPageMapper
{
  private readonly INodeView nodeView;
  private readonly IErrorLogger2 errorLogger;

  public ErrorLoggingInterceptor(INodeView nodeView, IErrorLogger2 errorLogger)
  {
    this.nodeView = nodeView != null ? nodeView : throw new ArgumentNullException(StringLookup.GetString(-1399413119));
    this.errorLogger = errorLogger != null ? errorLogger : throw new ArgumentNullException(StringLookup.GetString(-1399413100));
  }

  public void MapRecord(INodeBase node, MenuNode menuNode)
  {
    if (!(menuNode is ITabHost tabHost))
      return;
    if (!(menuNode.GetParent() is IPageSetBase<INodeCollection> pageSet))
      return;
    INodeCollection[] collections;
    if (pageSet.GetItems().Length != 0)
    {
      collections = pageSet.GetItems();
    }
    else
    {
      if (!(node is INodeCollection collection))
        return;
      collections = new INodeCollection[1] { collection };
    }
    foreach (INodeCollection item in collections)
    {
      try
      {
        this.nodeView.AssignSource(item, tabHost.IsPlaceholder() ? null : tabHost.GetTitle());
      }
      catch (Exception ex)
      {
        // Caught per item, so one failing assignment still lets the remaining collections be
        // updated.
        this.errorLogger.ShowError(ex.Message);
      }
    }
  }
}
