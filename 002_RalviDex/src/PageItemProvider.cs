/*
 * Tree node for one ScriptBuilder that belongs to a document entry. It shows the script's name and
 * a shared icon, and lists the name, create script and drop script as indexed properties. It also
 * builds a menu whose delete entry depends on IsDocumentValid. The script is required at
 * construction, and the entry is passed to the base class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

internal sealed class PageItemProvider : OwnedItemBase, BindingNode, INodeBase, IPageEntryProvider, IIndexProvider
{
    private readonly ScriptBuilder script;
    private static Bitmap imageCache;

    internal PageItemProvider(
                            ScriptBuilder script,
                            IDocumentEntry entry
                         ) : base(
                                    StringLookup.GetString(-1399659873),
                                    entry
                                 )
    {
        if (script == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399450286));
        }
        this.script = script;
    }

    /// <summary>
    /// True only when the entry's documents contain nothing named by either the create script or
    /// the drop script; both scripts are built again on each call.
    /// </summary>
    public bool IsDocumentValid() => this.GetEntry().GetDocuments().FindByName(this.GetDocumentRoot().BuildCreateScript()) == null && this.GetEntry().GetDocuments().FindByName(this.GetDocumentRoot().BuildDropScript()) == null;

    public ScriptBuilder GetDocumentRoot() => this.script;

    public override string GetTooltip()
    {
        return this.GetDocumentRoot().GetName();
    }

    public override Image GetImage()
    {
        // Loads the bitmap on the first call and keeps it in the static field for all instances.
        return imageCache ?? (imageCache = ImageResources7.LoadBitmap23());
    }

    public override EntityBase GetMenu()
    {
        return this.GetDocumentRoot();
    }

    protected override ItemList GetDataSource()
    {
        var items = new ItemList();
        var newFile = new NewFileCommand2();
        newFile.SetSelected(true);
        items.Add(newFile);
        // A delete action is offered only when IsDocumentValid is false, that is, when a document
        // matching the create or drop script already exists.
        if (!this.IsDocumentValid())
        {
            items.Add(new DeleteAction(this.GetTooltip()));
        }
        var tool = new ToolDescriptor();
        tool.SetSelected(true);
        items.Add(tool);
        items.Add(new ImageDescriptor2());
        var labelRule = new DefaultLabelRule();
        labelRule.SetSelected(true);
        items.Add(labelRule);
        var iconTitle = new IconTitleItem();
        iconTitle.SetSelected(true);
        // This is the only entry in this list that is both selected and pinned; the save shortcut
        // added next stays unselected.
        iconTitle.SetPinned(true);
        items.Add(iconTitle);
        items.Add(new SaveShortcutItem());
        items.Add(ItemFactory.CreateBozItem());
        return items;
    }

    public IEnumerable<ElementDescriptor> GetIndexes ( )
    {
        // Always returns three entries, in the order name, create script, drop script.
        return new List<ElementDescriptor>
            {   new ElementDescriptor ( StringLookup.GetString(-1399672359), this.GetDocumentRoot().GetName () , StringLookup.GetString(-1399657130))
              , new ElementDescriptor ( StringLookup.GetString(-1399450267), this.GetDocumentRoot().BuildCreateScript () , StringLookup.GetString(-1399657130))
              , new ElementDescriptor ( StringLookup.GetString(-1399450244), this.GetDocumentRoot().BuildDropScript () , StringLookup.GetString(-1399657130))
              };
    }
}
