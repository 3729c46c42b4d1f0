/// <summary>
/// Passes ItemGroup a looked-up caption and two children built from objectName: a TextIconItem and
/// a NamedItem8. Title returns the given caption plus a looked-up suffix, and GetImage returns an
/// ImageResources7 bitmap.
/// </summary>
internal sealed class ObjectTreeNode : ItemGroup
{
  private readonly string title;
  private readonly string objectName;

  public ObjectTreeNode(string objectName, string caption)
    : base(StringLookup.GetString(-1399655231), new ItemList(new MenuNode[] { new TextIconItem(objectName), new NamedItem8(objectName) }))
  {
    this.objectName = objectName;
    this.title = caption + StringLookup.GetString(-1399416462);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public override string Title() => this.title;

  public string GetObjectName() => this.objectName;

  [System.Runtime.CompilerServices.SpecialName]
  public override System.Drawing.Image GetImage() => ImageResources7.LoadBitmap55();
}
