/// <summary>
/// Configuration exception whose message comes from a fixed string lookup.
/// </summary>
internal sealed class PrimaryNotice : ConfigurationException6
{
  public PrimaryNotice() : base(StringLookup.GetString(-1399716924))
  {
  }
}
