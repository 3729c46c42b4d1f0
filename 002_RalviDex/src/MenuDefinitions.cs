/*
 * Holds the static table of seven link descriptors, each built from an empty first argument and
 * three looked-up strings.
 */
#nullable disable
internal static class MenuDefinitions
{
  /// <summary>
  /// The array is built once, when the class is first used, which makes 21 StringLookup calls at
  /// that point. If a lookup throws, the error surfaces as a TypeInitializationException. Readonly
  /// fixes only the array reference, so code can still replace individual entries.
  /// </summary>
  internal static readonly LinkDescriptor[] Items = new LinkDescriptor[7]
  {
    new LinkDescriptor(string.Empty, StringLookup.GetString(-1399843872), StringLookup.GetString(-1399843849), StringLookup.GetString(-1399844062)),
    new LinkDescriptor(string.Empty, StringLookup.GetString(-1399844781), StringLookup.GetString(-1399844763), StringLookup.GetString(-1399844402)),
    new LinkDescriptor(string.Empty, StringLookup.GetString(-1399843190), StringLookup.GetString(-1399843167), StringLookup.GetString(-1399843099)),
    new LinkDescriptor(string.Empty, StringLookup.GetString(-1399843202), StringLookup.GetString(-1399842929), StringLookup.GetString(-1399842887)),
    new LinkDescriptor(string.Empty, StringLookup.GetString(-1399843006), StringLookup.GetString(-1399842989), StringLookup.GetString(-1399843658)),
    new LinkDescriptor(string.Empty, StringLookup.GetString(-1399843744), StringLookup.GetString(-1399843725), StringLookup.GetString(-1399843392)),
    new LinkDescriptor(string.Empty, StringLookup.GetString(-1399843474), StringLookup.GetString(-1399843461), StringLookup.GetString(-1399846230))
  };
}
