/*
 * Tree node that shows one DocumentQuery belonging to a user store, with a tooltip, icon, menu
 * items, a name line and a list of property descriptors, all read from that query. These outputs
 * reuse the query's name, kind, key, limit, weight, rank and mode on each call, so changes to the
 * query appear the next time they are read. The enabled flag adds text to the name and an extra
 * descriptor, and disabled secondary members get an extra menu item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

internal sealed class ServerStatusItem : CachedNodeBase, INodeView2, INodeBase, IPageValueSource, IIndexProvider
{
    private DocumentQuery _query;
    private readonly IUserStore _store;
    private static Bitmap _onlineImage;
    private static Bitmap _offlineImage;

    /// <summary>
    /// The base name is one fixed lookup string; store is checked before query, so with both null
    /// the store error is raised.
    /// </summary>
    internal ServerStatusItem(IUserStore store, DocumentQuery query) : base(StringLookup.GetString(-1399710639))
    {
        if (store == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399453141));
        }

        if (query == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399453122));
        }

        SetQuery(query);
        _store = store;
    }

    public override string GetTooltip()
    {
        return GetRootNode().GetName();
    }

    public override Image GetImage()
    {
        // Kinds split into an online group and an offline group; every kind the loader's mapping
        // can produce is listed, and any other value throws.
        switch (GetRootNode().GetKind())
        {
            case ValueKind.Startup:
            case ValueKind.Primary:
            case ValueKind.Secondary:
            case ValueKind.Recovering:
            case ValueKind.Startup2:
            case ValueKind.Arbiter:
            case ValueKind.Rollback:
                // Each bitmap is loaded on first use and kept in a static field, so all nodes
                // share one instance per group.
                if (_onlineImage == null)
                {
                    _onlineImage = ImageResources7.LoadBitmap57();
                }

                return _onlineImage;
            case ValueKind.Unknown:
            case ValueKind.Down:
            case ValueKind.Removed:
                if (_offlineImage == null)
                {
                    _offlineImage = ImageResources7.LoadBitmap56();
                }

                return _offlineImage;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    public override EntityBase GetMenu()
    {
        return GetRootNode();
    }

    protected override ItemList GetDataSource()
    {
        var items = new ItemList();
        items.Add(new NewShortcutItem());
        // The copy item is created pinned, and the tool, label rule and save items further down
        // are created selected.
        var copyItem = new CommentMenuNode(GetTooltip());
        copyItem.SetPinned(true);
        items.Add(copyItem);
        items.Add(new DeleteActionItem(GetTooltip()));
        // The extra placeholder appears only when the query is disabled and its kind is Secondary.
        if (!GetRootNode().IsEnabled() && GetRootNode().GetKind() == ValueKind.Secondary)
        {
            items.Add(new NamedPlaceholder(GetTooltip()));
        }

        var tool = new ToolDescriptor();
        tool.SetSelected(true);
        items.Add(tool);
        items.Add(new ImageDescriptor2());
        var labelRule = new DefaultLabelRule();
        labelRule.SetSelected(true);
        items.Add(labelRule);
        var saveItem = new SaveShortcutItem();
        saveItem.SetSelected(true);
        items.Add(saveItem);
        return items;
    }

    protected override string ComputeUncachedName()
    {
        // Concatenates store label, rank, key, limit, weight, kind text and mode text between
        // fixed lookup strings, in that order.
        var name = StringLookup.GetString(-1399453119) + _store.GetSettings().GetLabel() +
                   StringLookup.GetString(-1399453094) + GetRootNode().GetRank() +
                   StringLookup.GetString(-1399453073) + GetRootNode().GetKey() +
                   StringLookup.GetString(-1399453058) + GetRootNode().GetLimit() +
                   StringLookup.GetString(-1399452787) + GetRootNode().GetWeight() +
                   StringLookup.GetString(-1399452776) + ValueTypeNames.DescribeKind(GetRootNode().GetKind()) +
                   StringLookup.GetString(-1399452760) + SortDirectionFormatter.GetSortDirectionText(GetRootNode().GetMode());
        // An enabled query gets one more fixed suffix; a disabled one ends at the mode text.
        if (GetRootNode().IsEnabled())
        {
            name += StringLookup.GetString(-1399452743);
        }

        return name;
    }

    public override string GetDescription()
    {
        return GetTooltip() + StringLookup.GetString(-1399673193) + ValueTypeNames.DescribeKind(GetRootNode().GetKind()) +
               StringLookup.GetString(-1399669886);
    }

    /// <summary>
    /// Returns six descriptors in a shared category, plus a seventh set to true only for enabled
    /// queries; disabled queries get no descriptor set to false.
    /// </summary>
    public IEnumerable<ElementDescriptor> GetIndexes()
    {
        var category = StringLookup.GetString(-1399657130);
        var result = new List<ElementDescriptor>
        {
            new ElementDescriptor(StringLookup.GetString(-1399707240), GetRootNode().GetKey(), category),
            new ElementDescriptor(StringLookup.GetString(-1399707195), GetRootNode().GetLimit(), category),
            new ElementDescriptor(StringLookup.GetString(-1399737001), GetRootNode().GetWeight(), category),
            new ElementDescriptor(StringLookup.GetString(-1399452717), GetRootNode().GetRank(), category),
            new ElementDescriptor(StringLookup.GetString(-1399452700), ValueTypeNames.DescribeKind(GetRootNode().GetKind()), category),
            new ElementDescriptor(StringLookup.GetString(-1399452696), SortDirectionFormatter.GetSortDirectionText(GetRootNode().GetMode()), category)
        };
        if (GetRootNode().IsEnabled())
        {
            result.Add(new ElementDescriptor(StringLookup.GetString(-1399447945), true, category));
        }

        return result;
    }

    public DocumentQuery GetRootNode()
    {
        return _query;
    }

    private void SetQuery(DocumentQuery query)
    {
        _query = query;
    }

    public IUserStore GetValue()
    {
        return _store;
    }
}
