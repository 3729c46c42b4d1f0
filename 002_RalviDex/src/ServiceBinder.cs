/*
 * Each SetItemName call resolves a fresh ITableView2 from the registry, binds it to the entry and
 * name, and hands it to the document tree as the parent node; no page is reused, so repeated calls
 * create separate pages.
 */
using System;

internal sealed class ServiceBinder : IItemNamer
{
  private readonly IConverterRegistry registry;
  private readonly IDocumentTree documentTree;

  public ServiceBinder(IConverterRegistry registry, IDocumentTree documentTree)
  {
    if (registry == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399413235));
    if (documentTree == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399413232));
    this.registry = registry;
    this.documentTree = documentTree;
  }

  /// <summary>
  /// Opens a new copy-collections page on the database, with the named collection picked.
  /// </summary>
  public void SetItemName(IDocumentEntry entry, string name)
  {
    ITableView2 page = registry.Resolve<ITableView2>();
    page.Bind(entry, name);
    documentTree.SetParentNode(page);
  }
}
