/*
 * An immutable pair of two strings fixed at construction. Neither value is checked for null.
 */
#nullable disable
internal sealed class NamePair
{
  private readonly string name;
  private readonly string value;

  internal NamePair(string name, string value)
  {
    this.name = name;
    this.value = value;
  }

  internal string GetName()
  {
    return this.name;
  }

  internal string GetValue()
  {
    return this.value;
  }
}
