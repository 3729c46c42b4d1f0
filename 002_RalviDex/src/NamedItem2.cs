/*
 * A menu node offered for every node that never expands and shows a fixed bitmap. Its title is the
 * given content followed by a lookup suffix. Null content is rejected at construction.
 */
using System;
using System.Drawing;

internal sealed class NamedItem2 : MenuNode
{
    private readonly string content;

    public NamedItem2(string content) : base(StringLookup.GetString(-1399654571))
    {
        if (content == null)
        {
            throw new ArgumentNullException(nameof(content));
        }
        this.content = content;
    }

    public override bool IsAvailableFor(INodeBase node)
    {
        return true;
    }

    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap22();
    }

    public override bool CanExpand()
    {
        return false;
    }

    public override string Title()
    {
        return this.content + StringLookup.GetString(-1399654545);
    }
}
