using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MongoDB.Bson;

/// <summary>
/// NamedItemCollection2&lt;T&gt; is RalviDex's typed collection.
/// It works similarly to the System.Collections.Generic.List&lt;T&gt; typed collection,
/// but includes additional methods specifically for working with named nodes,
/// such as searching by name.
/// </summary>
/// <typeparam name="T">
/// In NamedItemCollection2&lt;T&gt;, <c>T</c> must be a type of object that implements the <see cref="INodeBase"/>
/// interface. This is to ensure that the objects that the NamedItemCollection2&lt;T&gt; contains
/// can mesh with RalviDex's data structures appropriately.
/// </typeparam>
internal sealed class NamedItemCollection2<T> : IEnumerable<T> where T : class, INodeBase
{
    ///////////////////////////////////////////////////////////////////
    // ============================ DATA =========================== //
    /////////////////////////////////////////////////////////////////

    /// <summary>
    /// Holds all elements of this NamedItemCollection2&lt;T&gt;.
    /// </summary>
    private readonly List<T> m_ItemList;


    /////////////////////////////////////////////////////////////////////////
    // =========================== CONSTRUCTOR ============================ //
    ///////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Constructs an empty NamedItemCollection2&lt;T&gt;.
    /// </summary>
    public NamedItemCollection2()
    {
        // The list keeps insertion order until SortItems is called, and it may hold several items
        // with the same tooltip.
        m_ItemList = new List<T>();
    }


    //////////////////////////////////////////////////////////////////
    // ============================ API =========================== //
    ////////////////////////////////////////////////////////////////

    /// <summary>
    /// Returns an enumerator that iterates through a collection.
    /// </summary>
    /// <returns></returns>
    public IEnumerator<T> GetEnumerator()
    {
        // Doesn't need explaining - it's what happens when you do:
        //     foreach (Type1 instance in c)
        return ((IEnumerable<T>)m_ItemList).GetEnumerator();
    }

    /// <summary>
    /// Returns an enumerator that iterates through a collection.
    /// </summary>
    /// <returns></returns>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        // Doesn't need explaining - it's what happens when you do:
        //     foreach (Type1 instance in c)
        return ((System.Collections.IEnumerable)m_ItemList).GetEnumerator();
    }

    /// <summary>
    /// Adds the specified object to the NamedItemCollection2&lt;T&gt;.
    /// </summary>
    /// <param name="item"></param>
    public void AddItem(T item)
    {
        m_ItemList.Add(item);
    }

    /// <summary>
    /// Adds the entire specified collection to the NamedItemCollection2&lt;T&gt;.
    /// </summary>
    /// <param name="collection"></param>
    public void AddRange(IEnumerable<T> collection)
    {
        foreach (T item in collection)
        {
            AddItem(item);
        }
    }

    /// <summary>
    /// Removes the first occurrence of the specified object from the NamedItemCollection2&lt;T&gt;.
    /// </summary>
    /// <param name="item"></param>
    public void RemoveItem(T item)
    {
        m_ItemList.Remove(item);
    }

    /// <summary>
    /// Deletes the element at the specified Index.
    /// </summary>
    /// <param name="index"></param>
    public void RemoveItemAt(int index)
    {
        // An index outside 0..Count-1 throws here. The item is then removed by value, which
        // removes its first occurrence in the list.
        T item = m_ItemList[index];
        RemoveItem(item);
    }

    /// <summary>
    /// Clears all elements from the NamedItemCollection2&lt;T&gt;.
    /// </summary>
    public void ClearItems()
    {
        m_ItemList.Clear();
    }

    /// <summary>
    /// Returns the first element in the NamedItemCollection2&lt;T&gt; with the specified Name.
    /// </summary>
    /// <returns></returns>
    public T FindByName(string desiredName)
    {
        // Matching is on GetTooltip, not on a separate name property, and it is ordinal and
        // case-sensitive. With duplicates, only the first match is returned.
        return m_ItemList.Find(elementInList => String.CompareOrdinal(elementInList.GetTooltip(), desiredName) == 0);
    }

    /// <summary>
    /// Returns the first element in the NamedItemCollection2&lt;T&gt; with the specified display name and Name.
    /// </summary>
    /// <returns></returns>
    public T FindByNameAndType(string displayName, string instanceName)
    {
        // The cast throws InvalidCastException for any element that is not an ILabelProvider. The
        // tooltip is compared first, so only elements whose tooltip matches instanceName get cast.
        return m_ItemList.Find(elementInList => elementInList.GetTooltip() == instanceName && ((ILabelProvider)(object)elementInList).GetDisplayName() == displayName);
    }

    /// <summary>
    /// Searches through the NamedItemCollection2&lt;T&gt; starting at the first element,
    /// and returns the zero-based index of the first occurrence of the given element.
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public int IndexOfItem(T item)
    {
        return m_ItemList.IndexOf(item);
    }

    /// <summary>
    /// Sorts the elements of the NamedItemCollection2&lt;T&gt; using NameComparer2.
    /// </summary>
    public void SortItems()
    {
        m_ItemList.Sort(new NameComparer2());
    }

    /// <summary>
    /// Generates a unique name for a potential element in the NamedItemCollection2&lt;T&gt;.
    /// </summary>
    /// <param name="nameWithoutNumber">Minus any numbers, what would the new entity's name be?</param>
    /// <param name="nameWithIndex">Should the name end with (0)? Will you eventually add another element with the same nameWithoutNumber?</param>
    /// <returns></returns>
    public string GenerateUniqueName(string nameWithoutNumber, bool nameWithIndex)
    {
        // The counter starts at 1 when "(0)" is the first suffix tried, so the next suffix tried
        // is "2".
        int i = nameWithIndex ? 1 : 0;
        string numberSuffix = nameWithIndex ? "(0)" : string.Empty;

        // When nameWithIndex is false and the bare name is free, the bare name is returned
        // unchanged.
        while (FindByName(nameWithoutNumber + numberSuffix) != null)
        {
            i++;
            // Later suffixes are bare digits, not parenthesised. For example, "Item" with index
            // true tries "Item(0)", then "Item2", then "Item3".
            numberSuffix = i.ToString(CultureInfo.InvariantCulture);
        }

        return nameWithoutNumber + numberSuffix;
    }

    /// <summary>
    /// Calculates an IList of differences between this NamedItemCollection2&lt;T&gt; and the specified list,
    /// and performs required modifications to this NamedItemCollection2&lt;T&gt; to sync it to the specified list.
    /// Returns an ICollection of the calculated differences.
    /// </summary>
    /// <typeparam name="TProperties"></typeparam>
    /// <param name="listExpectation"></param>
    /// <param name="database"></param>
    /// <param name="instantiator">Takes a new EntityBase object and uses it to create and return a T.</param>
    /// <returns></returns>
    public ICollection<Change> SynchronizeWith<TProperties>(List<TProperties> listExpectation, INodeBase database,
        Transformer<T, TProperties> instantiator) where TProperties: EntityBase
    {
        List<Change> changesMade = new List<Change>();
        T correspondingEntity;

        // First, handle all instantiations and updates
        foreach (var propertiesExpectation in listExpectation)
        {
            // Does an object by this name exist?
            correspondingEntity = FindByName(propertiesExpectation.GetName());
            if (correspondingEntity == null)
            {
                // It's new to us. Let's make it.
                correspondingEntity = instantiator.Invoke(propertiesExpectation);
                // Added and Updated changes are recorded in the order of listExpectation. Removed
                // changes follow afterwards, in reverse index order.
                changesMade.Add(new Change(correspondingEntity, ChangeKind2.Added));
            }
            else if (!correspondingEntity.GetMenu().IsEqualTo(propertiesExpectation))
            {
                // Might need updating
                correspondingEntity.GetMenu().CopyFrom(propertiesExpectation);
                changesMade.Add(new Change(correspondingEntity, ChangeKind2.Updated));
            }
        }

        // Second, leftover objects are no longer expected to exist, remove them!
        for (int i = GetCount() - 1; i >= 0; i--)
        {
            // An item is kept only if some expectation's GetName equals its tooltip (ordinal ==).
            // An empty listExpectation therefore removes every item.
            if (listExpectation.Find(propertiesExpectation => propertiesExpectation.GetName() == this[i].GetTooltip()) == null)
            {
                // Leftover object!! Do away with it!!
                changesMade.Add(new Change(this[i], ChangeKind2.Removed));
                // The node is detached from the database before it leaves this collection, so both
                // stay consistent.
                database.RemoveChild(this[i]);
                // RemoveItemAt removes by value, so when tooltips repeat, the first equal item is
                // removed rather than the one at i.
                RemoveItemAt(i);
            }
        }

        return changesMade;
    }

    /// <summary>
    /// Returns a new IEnumerable&lt;string&gt;, a list of the names of the elements in this NamedItemCollection2&lt;T&gt;.
    /// </summary>
    /// <returns></returns>
    public IEnumerable<string> GetNames()
    {
        // The names are produced lazily, so they reflect the collection at the moment they are
        // enumerated.
        return m_ItemList.Select(element => element.GetTooltip());
    }


    //////////////////////////////////////////////////////////////////
    // =========================== FIELDS ========================= //
    /////////////////////////////////////////////////////////////////

    /// <summary>
    /// How many elements does this NamedItemCollection2&lt;T&gt; have?
    /// </summary>
    public int GetCount()
    {
        return m_ItemList.Count;
    }

    /// <summary>
    /// Gets the element at the specified index in the NamedItemCollection2&lt;T&gt;.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Item")]
    public T this[int index]
    {
        get
        {
            return m_ItemList[index];
        }
    }
}
