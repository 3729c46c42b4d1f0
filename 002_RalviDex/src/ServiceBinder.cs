using System;

/// <summary>
/// Holds the converter registry and document tree, both required, for naming items.
/// </summary>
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
}
