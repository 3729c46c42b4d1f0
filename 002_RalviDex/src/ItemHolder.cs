using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Base node holding a typed array of child items; starts empty, so GetItems never returns null
/// before SetItems is called.
/// </summary>
internal abstract class ItemHolder<T> : MenuNode, IPageSetBase<T>, IPageCollectionBase
	where T : class, INodeBase
{
	private T[] mstuServers;

	private string mstrKind;

	protected ItemHolder(string strName) : base(strName)
	{
		mstuServers = new T[0];
	}

	protected ItemHolder(string strName, IEnumerable<MenuNode> taskNodes) : base(strName, taskNodes)
	{
		mstuServers = new T[0];
	}

	public virtual void SetItems(INodeBase[] lrsServers)
	{
		// Cast throws InvalidCastException if any element is not a T; a null array throws before
		// the field changes.
		mstuServers = lrsServers.Cast<T>().ToArray();
	}

	protected void SetName(string strKind)
	{
		mstrKind = strKind;
	}

	public T[] GetItems()
	{
		return mstuServers;
	}

	public override string Title()
	{
		// Null until SetName is called.
		return mstrKind;
	}
}
