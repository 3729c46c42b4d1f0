/*
 * Hands each mapped node that is an IUserEditor to the handler supplied at construction, which
 * must not be null; other nodes are ignored.
 */
using System;

#nullable disable

internal sealed class NotificationForwarder : IPageMapper
{
  private readonly IQueryHandler handler;

  public NotificationForwarder(IQueryHandler handler)
  {
    this.handler = handler != null ? handler : throw new ArgumentNullException(StringLookup.GetString(-1399415028));
  }

  public void MapRecord(INodeBase node, MenuNode menuNode)
  {
    if (!(node is IUserEditor editor))
      return;
    this.handler.Handle(editor);
  }
}
