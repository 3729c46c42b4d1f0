using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The name list, count and index access of the item list (as its twin ItemCollection5 has them).
/// </summary>
public partial class ItemCollection2<T>
{
	public IEnumerable<string> GetNames()
	{
		return this.items.Select((T t) => t.Title);
	}

	public int GetCount()
	{
		return this.items.Count;
	}

	public T GetAt(int index)
	{
		return this.items[index];
	}
}
