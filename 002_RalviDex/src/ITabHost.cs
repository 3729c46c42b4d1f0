/*
 * Item holder for a node collection that carries a tab title. The title is either one the caller
 * supplies, or, with the parameterless constructor, a fixed title from the string table with the
 * placeholder flag set. Both constructors pass the same looked-up key to the base.
 */
using System;
using System.Drawing;

internal sealed class ITabHost : ItemHolder<INodeCollection>
{
    //タイトル。
    private readonly string _title;

    //プレースホルダーかを表す値。
    private readonly bool _isPlaceholder;

    /// <param name="title">タイトル。</param>
    public ITabHost(string title) : base(StringLookup.GetString(-1399655367))
    {
        // A null title throws; with a supplied title, IsPlaceholder stays false.
        _title = title ?? throw new ArgumentNullException(StringLookup.GetString(-1399655340));
    }

    public ITabHost() : base(StringLookup.GetString(-1399655367))
    {
        _title = StringLookup.GetString(-1399655329);
        _isPlaceholder = true;
    }

    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap10();
    }

    public override string Title()
    {
        return GetTitle();
    }

    /// <summary>
    /// タイトルを取得します。
    /// </summary>
    /// <returns>タイトル。</returns>
    public string GetTitle()
    {
        return _title;
    }

    /// <summary>
    /// プレースホルダーかを取得します。
    /// </summary>
    /// <returns>プレースホルダーの場合は <see langword="true"/>。</returns>
    public bool IsPlaceholder()
    {
        return _isPlaceholder;
    }
}
