/*
 * Base class for tree nodes. Each node holds previous, next, first-child and last-child links plus
 * a LinkedList of its children in the order they were added, and AddChild, RemoveChild and Expand
 * reset those links on the children they attach or detach. Subclasses supply the data source,
 * tooltip, image and menu. GetName either computes the name directly from the tooltip, or, when a
 * subclass enables caching, returns a cached string that a background task refreshes at most once
 * every 30 seconds under a lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// 名前をキャッシュするノードの基底クラスです。
/// </summary>
internal abstract class CachedNodeBase : INodeBase
{
    /// <summary>
    /// These link fields change only through the public setters, which this class calls on its
    /// children in AddChild, RemoveChild and Expand, and on itself in Collapse.
    /// </summary>
    private INodeBase _next;

    private INodeBase _firstChild;

    private INodeBase _lastChild;

    //キー。
    private string _key;

    //選択されているかどうかを示す値。
    private bool _selected;

    private INodeBase _previous;

    //追加順序を保持する子ノードのリスト。
    private readonly LinkedList<INodeBase> _children;

    //キャッシュ文字列。
    private string _cacheString;

    //最終キャッシュ取得時刻。
    private DateTime _lastCacheAcquisitionTime;

    public abstract EntityBase GetMenu();

    protected abstract ItemList GetDataSource();

    public abstract string GetTooltip();

    public abstract Image GetImage();

    //キャッシュロック。
    private readonly object _cacheLockObject = new object();

    //キャッシュ取得のタイムアウト。
    private readonly TimeSpan _cacheAcquisitionTimeout = new TimeSpan(0, 0, 30);

    /// <summary>
    /// 指定した値でクラスを初期化します。
    /// </summary>
    /// <param name="key">ノードのキー。</param>
    /// <exception cref="ArgumentNullException"><paramref name="key" /> が null です。</exception>
    protected CachedNodeBase(string key)
    {
        // A null key throws before the child list is created; a non-null key is stored unchanged.
        SetKey(key ?? throw new ArgumentNullException(StringLookup.GetString(-1399657536)));
        _children = new LinkedList<INodeBase>();
        // Starting at MinValue makes the first cached GetName call see far more than 30 seconds
        // elapsed, so it starts a refresh at once.
        _lastCacheAcquisitionTime = DateTime.MinValue;
    }

    public void AddChild(INodeBase node)
    {
        // 指定したノードがすでに存在する場合は例外を発生させます
        if (_children.Find(node) != null)
            throw new InvalidNodeException(node);

        _children.AddLast(node);
        // The child's previous link points back to this parent.
        node.SetPrevious(this);
    }

    public void RemoveChild(INodeBase node)
    {
        // 指定したノードが見つからない場合は例外を発生させます
        LinkedListNode<INodeBase> listNode = _children.Find(node) ?? throw new InvalidStateException2(node);

        // The removed node's next link becomes this parent, its first-child link the sibling after
        // it and its last-child link the sibling before it (null at either end), and its previous
        // link is cleared.
        node.SetNext(this);
        node.SetFirstChild(listNode.Next != null ? listNode.Next.Value : null);
        node.SetLastChild(listNode.Previous != null ? listNode.Previous.Value : null);
        node.SetPrevious(null);
        _children.Remove(listNode);
    }

    public void Expand()
    {
        // Children are removed from the front one at a time with all four links cleared, so
        // afterwards GetChildren is empty and GetDepth returns 0.
        while (_children.First != null)
        {
            INodeBase child = _children.First.Value;
            child.SetNext(null);
            child.SetFirstChild(null);
            child.SetLastChild(null);
            child.SetPrevious(null);
            _children.RemoveFirst();
        }
    }

    public void Collapse()
    {
        // Only this node's own links are cleared; its previous link and child list stay as they
        // are.
        SetNext(null);
        SetFirstChild(null);
        SetLastChild(null);
    }

    public virtual StatusInfo3 CreateView(MenuNode menuNode)
    {
        var status = new StatusInfo3();
        // When no item matches the view node's name, the result has empty text and is inactive.
        MenuNode found = GetDataSource().FindByName(menuNode.GetName(), true);
        if (found != null)
        {
            status.SetText(found.Title());
            status.SetIsActive(true);
        }
        else
        {
            status.SetText(string.Empty);
            status.SetIsActive(false);
        }
        return status;
    }

    public string GetName()
    {
        // IsCacheEnabled returns false unless overridden, so base nodes always take the tooltip
        // directly.
        if (!IsCacheEnabled())
            return ComputeUncachedName();
        // Example: a call at t=0 s starts a refresh, calls up to t=30 s start none, and a call at
        // t=31 s starts another. The caller does not wait for the refresh and gets the current
        // cached value.
        if ((DateTime.Now - _lastCacheAcquisitionTime) > _cacheAcquisitionTimeout)
        {
            _lastCacheAcquisitionTime = DateTime.Now;
            Task.Factory.StartNew(() => UpdateCache());
        }
        lock (_cacheLockObject)
        {
            // If no refresh has finished yet, the cache is filled synchronously from the tooltip;
            // a later UpdateCache result replaces it.
            if (_cacheString == null)
                _cacheString = GetTooltip();
            return _cacheString;
        }
    }

    public virtual string GetDescription()
    {
        return GetTooltip();
    }

    public virtual string FormatName(string key)
    {
        return string.Empty;
    }

    /// <summary>
    /// キャッシュが有効かを確認します。
    /// </summary>
    /// <returns>キャッシュが有効な場合は <see langword="true"/>、それ以外の場合は <see langword="false"/>。</returns>
    protected virtual bool IsCacheEnabled()
    {
        return false;
    }

    /// <summary>
    /// キャッシュを使わずに名前を取得します。
    /// </summary>
    /// <returns>名前。</returns>
    protected virtual string ComputeUncachedName()
    {
        return GetTooltip();
    }

    public int GetDepth()
    {
        return _children.Count;
    }

    public virtual bool IsExpanded()
    {
        return true;
    }

    public virtual bool IsVisible()
    {
        return false;
    }

    public IEnumerable<INodeBase> GetChildren()
    {
        return _children;
    }

    public INodeBase GetPrevious()
    {
        return _previous;
    }

    public void SetPrevious(INodeBase node)
    {
        _previous = node;
    }

    public INodeBase GetNext()
    {
        return _next;
    }

    public void SetNext(INodeBase node)
    {
        _next = node;
    }

    public INodeBase GetFirstChild()
    {
        return _firstChild;
    }

    public void SetFirstChild(INodeBase node)
    {
        _firstChild = node;
    }

    public INodeBase GetLastChild()
    {
        return _lastChild;
    }

    public void SetLastChild(INodeBase node)
    {
        _lastChild = node;
    }

    public string GetKey() => _key;

    private void SetKey(string key) => _key = key;

    public virtual Color? GetColor()
    {
        return null;
    }

    public bool IsSelected() => _selected;

    public void SetSelected(bool selected) => _selected = selected;

    public virtual int GetChildCount()
    {
        // Returns the fixed value 10 unless overridden, whatever the child list holds.
        return 10;
    }

    public ItemList GetItems()
    {
        return GetDataSource();
    }

    public MenuNode GetContext()
    {
        // Returns the first pinned item, or null when none is pinned; the data source is fetched
        // anew on every call.
        return GetDataSource().FirstOrDefault(node => node.GetPinned());
    }

    /// <summary>
    /// キャッシュを更新します。
    /// </summary>
    private void UpdateCache()
    {
        try
        {
            string str = ComputeUncachedName();
            lock (_cacheLockObject)
                _cacheString = str;
        }
        catch (Exception ex)
        {
            lock (_cacheLockObject)
                _cacheString = ex.Message;
        }
    }
}
