/*
 * Holds a list of tree nodes of type T and offers lookup by title, sorting by title, unique-name
 * generation and reconciliation against a source list. Synchronize uses FindByName to match source
 * items by name, creates or updates nodes, then drops nodes whose title no longer appears, and
 * returns each change as an ItemKindPair. NameComparer supplies the ordering for Sort, and the
 * nested matcher classes carry the search values for the List.Find predicates.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

internal class NameComparer : IComparer<ITreeNode>
{
    /// <summary>
    /// Orders nodes by Title under invariant-culture rules; null nodes throw instead of being
    /// sorted to one end.
    /// </summary>
    public int Compare(ITreeNode x, ITreeNode y)
    {
        if (x == null)
        {
            throw new System.ArgumentNullException("x");
        }
        if (y == null)
        {
            throw new System.ArgumentNullException("y");
        }
        return string.Compare(x.Title, y.Title, System.StringComparison.InvariantCulture);
    }
}

public class ItemCollection5<T> : System.Collections.IEnumerable, IEnumerable<T> where T : class, ITreeNode
{
    public ItemCollection5()
    {
        this.items = new List<T>();
    }

    public IEnumerator<T> GetEnumerator()
    {
        return this.items.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return this.items.GetEnumerator();
    }

    public void Add(T item)
    {
        this.items.Add(item);
    }

    public void AddRange(System.Collections.Generic.IEnumerable<T> source)
    {
        foreach (T current in source)
        {
            this.Add(current);
        }
    }

    public void Remove(T item)
    {
        this.items.Remove(item);
    }

    public void RemoveAt(int index)
    {
        T item = this.items[index];
        this.Remove(item);
    }

    public void Clear()
    {
        this.items.Clear();
    }

    /// <summary>
    /// The title match is an exact, case-sensitive == comparison, unlike the culture-aware ordering
    /// that Sort uses; returns null when no item matches.
    /// </summary>
    public T FindByName(string name)
    {
        NameMatcher matcher = new NameMatcher();
        matcher.Name = name;
        return this.items.Find(new System.Predicate<T>(matcher.MatchesName));
    }

    /// <summary>
    /// Mind the argument order: key is compared with the item's GetName() and name with its Title.
    /// </summary>
    public T FindByNameAndKey(string key, string name)
    {
        NameAndKeyMatcher matcher = new NameAndKeyMatcher();
        matcher.Name = name;
        matcher.Key = key;
        return this.items.Find(new System.Predicate<T>(matcher.MatchesNameAndKey));
    }

    public int IndexOf(T item)
    {
        return this.items.IndexOf(item);
    }

    public void Sort()
    {
        this.items.Sort(new NameComparer());
    }

    /// <summary>
    /// Appends the first free number to baseName. With "Server" and alwaysNumber false, "Server" is
    /// returned if unused, else "Server1", "Server2" and so on; with alwaysNumber true the search
    /// starts at "Server1".
    /// </summary>
    public string MakeUniqueName(string baseName, bool alwaysNumber)
    {
        int num = alwaysNumber ? 1 : 0;
        string text = alwaysNumber ? "1" : string.Empty;
        while (this.FindByName(baseName + text) != null)
        {
            num++;
            text = num.ToString(CultureInfo.InvariantCulture);
        }
        return baseName + text;
    }        

    public System.Collections.Generic.ICollection<ItemKindPair> Synchronize<U>(System.Collections.Generic.List<U> source, ITreeNode parent, ItemFactory<T, U> factory) where U : NamedItem
    {
        System.Collections.Generic.List<ItemKindPair> list = new System.Collections.Generic.List<ItemKindPair>();
        foreach (U current in source)
        {
            T t = this.FindByName(current.GetName());
            if (t == null)
            {
                t = factory(current);
                list.Add(new ItemKindPair(t, ItemKind.Added));
            }
            else
            {
                // Existing nodes are rewritten only when their settings differ, so unchanged items
                // add no Summary entry.
                if (!t.GetSettings().IsEqualTo(current))
                {
                    t.GetSettings().CopyFrom(current);
                    list.Add(new ItemKindPair(t, ItemKind.Summary));
                }
            }
        }
        // Walking backwards keeps RemoveAt from shifting indices still to be visited. A node is
        // removed from both the parent and this collection when no source item's name equals its
        // Title.
        for (int i = this.GetCount() - 1; i >= 0; i--)
        {
            if (source.Find((U item) => item.GetName() == this.GetAt(i).Title) == null)
            {
                list.Add(new ItemKindPair(this.GetAt(i), ItemKind.Removed));
                parent.RemoveChild(this.GetAt(i));
                this.RemoveAt(i);
            }
        }
        return list;
    }

    private readonly System.Collections.Generic.List<T> items;

    public System.Collections.Generic.IEnumerable<string> GetNames()
    {
        // Select is deferred, so the returned sequence reflects the list's contents at the time it
        // is enumerated.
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

    private sealed class NameMatcher
    {
        public string Name;

        internal bool MatchesName(T item)
        {
            return item.Title == this.Name;
        }
    }

    private sealed class NameAndKeyMatcher
    {
        public string Name;

        public string Key;

        internal bool MatchesNameAndKey(T item)
        {
            // The cast throws InvalidCastException if T does not implement INamedItem.
            return item.Title == this.Name && ((INamedItem)(object)item).GetName() == this.Key;
        }
    }
}
