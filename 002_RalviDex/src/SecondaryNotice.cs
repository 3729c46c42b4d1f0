/// <summary>
/// Configuration exception whose message comes from a fixed string lookup.
/// </summary>
internal sealed class SecondaryNotice : ConfigurationException6
{
  public SecondaryNotice() : base(StringLookup.GetString(-1399716900))
  {
  }
}
