using System;

internal sealed class PageLoadHandler : IPageMapper
{
  private readonly CommandBase3 owner;

  public PageLoadHandler(CommandBase3 owner) => this.owner = owner ?? throw new ArgumentNullException(StringLookup.GetString(-1399414487));

  /// <summary>
  /// The node is cast without a check, so a node that is not an IPageReader throws
  /// InvalidCastException; menu is ignored.
  /// </summary>
  public void MapRecord(INodeBase node, MenuNode menu) => this.owner.Detach((IPageReader) node);
}
