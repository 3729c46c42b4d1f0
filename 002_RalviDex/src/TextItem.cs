/*
 * A menu node with no image, a fixed looked-up title and a required source string.
 */
#nullable disable
using System;
using System.Drawing;

internal sealed class TextItem : MenuNode
{
  private readonly string title;
  private readonly string source;

  public TextItem(string value)
    : base(StringLookup.GetString(-1399654505))
  {
    // A null source throws ArgumentNullException, so GetSource never returns null.
    this.source = value != null ? value : throw new ArgumentNullException(StringLookup.GetString(-1399654487));
    this.title = StringLookup.GetString(-1399654468);
  }

  public override Image GetImage() => null;

  public override string Title() => this.title;

  public string GetSource() => this.source;
}
