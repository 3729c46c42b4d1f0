/*
 * Describes a named folder node that offers no context menu of its own. It builds its menu entry
 * list from its name, adding a title entry only when it has more than one child.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A named folder node with its menu entries.
/// </summary>
internal sealed class FolderItem : ItemBase
{
    internal FolderItem(string name) : base(name)
    {
    }

    /// <inheritdoc/>
    public override EntityBase GetMenu()
    {
        return null;
    }

    protected override ItemList GetDataSource()
    {
        ItemList items = new ItemList();
        items.Add(new DefaultLabelRule());

        // The title entry is added only when the node has two or more children, so a folder with
        // zero or one child starts with the rule and then the placeholder.
        if (this.GetTypedItems().Count() > 1)
        {
            TextItem title = new TextItem(this.GetTooltip());
            title.SetSelected(true);
            items.Add(title);
        }

        PlaceholderView placeholder = new PlaceholderView();
        placeholder.SetSelected(true);
        items.Add(placeholder);
        items.Add(new NamedItem5(this.GetTooltip()));
        items.Add(new SummaryItem(this.GetTooltip()));
        return items;
    }

    /// <inheritdoc/>
    public override IEnumerable<ElementDescriptor> GetIndexes()
    {
        // Index entries come from this node's children through the shared helper, tagged with a
        // looked-up string.
        return ElementHelpers.BuildChildEntries(this, StringLookup.GetString(-1399677324));
    }
}
