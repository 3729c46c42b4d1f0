using System.Text;
using Esprima;

internal abstract class TitledIconItem : MenuNode
{
    private readonly string title;

    protected TitledIconItem(string title) : base(StringLookup.GetString(-1399657575)) 
    {
        this.title = title;
    }
    
    public override string Title()
    {
        return title;
    }

    public override System.Drawing.Image GetImage() 
    {
        return ImageResources4.LoadBitmap19();
    }
}
