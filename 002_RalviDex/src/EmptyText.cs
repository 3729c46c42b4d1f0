/*
 * A NamedItem3 whose label is one fixed looked-up string.
 */
#nullable disable
internal sealed class EmptyText : NamedItem3
{
  public EmptyText()
    : base(StringLookup.GetString(-1399670150))
  {
  }
}
