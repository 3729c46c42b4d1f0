using System.Drawing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Every derived tool shares the same base key and image; only the displayed title comes from the
/// constructor argument.
/// </summary>
internal abstract class TitledTool : MenuNode
{
    private readonly string title;
    /// <summary>
    /// The title is stored as given, so null or empty titles show unchanged.
    /// </summary>
    protected TitledTool(string a) : base(StringLookup.GetString(-1399657854))
    {
        this.title = a;
    }
    public override bool IsAvailableFor(INodeBase a)
    {
        return true;
    }
    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap18();
    }
    public override string Title()
    {
        return title;
    }
}
