/// <summary>
/// Holds a node, its message kind, an item list and an optional related node.
/// </summary>
internal sealed class ServiceContext
{
	private readonly INodeBase _node;
	private readonly MessageKind _messageKind;
	private readonly INodeBase _relatedNode;
	private readonly ItemList _items;

	/// <summary>
	/// The related node is optional and defaults to null, so GetRelatedNode can return null.
	/// </summary>
	public ServiceContext(INodeBase node, MessageKind messageKind, ItemList items, INodeBase relatedNode = null)
	{
		_node = node;
		_messageKind = messageKind;
		_relatedNode = relatedNode;
		_items = items;
	}

	public INodeBase GetNode()
	{
		return _node;
	}

	public MessageKind GetMessageKind()
	{
		return _messageKind;
	}

	public INodeBase GetRelatedNode()
	{
		return _relatedNode;
	}

	public ItemList GetItems()
	{
		return _items;
	}
}
