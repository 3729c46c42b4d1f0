/*
 * A tree node for one connection's user store that supplies a fixed item list, a name built from
 * the store's label and roles, child entries, a tooltip and an icon shared by every instance. The
 * constructor requires a non-null store; GetValue returns it and ComputeUncachedName reads it.
 */
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace RalviDex;

/// <summary>
/// 類別：連線的集合定位點
/// </summary>
internal sealed class OperationTask : CachedNodeBase, IPageValueSource, IIndexProvider
{
    /// <summary>
    /// 所有定位點共用的圖示快取
    /// </summary>
    private static Bitmap iconCache;

    /// <summary>
    /// 定位點對應的連線資料參考
    /// </summary>
    private readonly IUserStore store;

    /// <summary>
    /// 建構函式
    /// </summary>
    internal OperationTask(IUserStore userStore) : base(StringLookup.GetString(-1399710639))
    {
        if (userStore == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399452675));
        }

        store = userStore;
    }

    /// <summary>
    /// [讀取] 此定位點使用的項目清單
    /// </summary>
    public override EntityBase GetMenu()
    {
        // No menu entity is given; the node's items come from GetDataSource.
        return null;
    }

    protected override ItemList GetDataSource()
    {
        // Five items result, in this order: new shortcut, tool, image, save shortcut and label
        // rule. The tool, save and label items are marked selected.
        MenuNode[] items = new MenuNode[3];
        items[0] = new NewShortcutItem();
        ToolDescriptor tool = new ToolDescriptor();
        tool.SetSelected(true);
        items[1] = tool;
        items[2] = new ImageDescriptor2();
        ItemList list = new ItemList(items);
        SaveShortcutItem save = new SaveShortcutItem();
        save.SetSelected(true);
        list.Add(save);
        DefaultLabelRule label = new DefaultLabelRule();
        label.SetSelected(true);
        list.Add(label);
        return list;
    }

    /// <summary>
    /// [讀取] 取得關於此定位點之說明文字
    /// </summary>
    protected override string ComputeUncachedName()
    {
        // With an empty label the base name is used. Otherwise the text is the label, then the
        // role count, then the name of each role whose root node is a Collection. For example,
        // three roles with one collection give a count of 3 and one name.
        if (store.GetSettings().GetLabel() == string.Empty)
        {
            return base.ComputeUncachedName();
        }
        string text = StringLookup.GetString(-1399453119) + store.GetSettings().GetLabel();
        text += StringLookup.GetString(-1399452928) + store.GetRoles().GetCount();
        foreach (INodeView2 view in store.GetRoles())
        {
            if (view.GetRootNode().GetKind() == ValueKind.Collection)
            {
                text += StringLookup.GetString(-1399452910) + view.GetRootNode().GetName();
            }
        }
        return text;
    }

    /// <summary>
    /// 取得子項目清單
    /// </summary>
    public IEnumerable<ElementDescriptor> GetIndexes()
    {
        return ElementHelpers.BuildChildEntries(this, StringLookup.GetString(-1399659903));
    }

    /// <summary>
    /// [讀取] 此定位點的提示文字
    /// </summary>
    public override string GetTooltip()
    {
        return StringLookup.GetString(-1399720938);
    }

    /// <summary>
    /// [讀取] 此定位點的圖示
    /// </summary>
    public override Image GetImage()
    {
        // The bitmap is loaded on first use and kept in a static field, so every instance returns
        // the same object.
        return iconCache ?? (iconCache = ImageResources7.LoadBitmap47());
    }

    /// <summary>
    /// [讀取] 定位點對應的連線資料參考
    /// </summary>
    public IUserStore GetValue()
    {
        return store;
    }
}
