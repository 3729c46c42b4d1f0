/// <summary>
/// Static table of display labels, fetched from the string lookup when the class is first used.
/// </summary>
internal static class LabelTable
{
    /// <summary>
    /// Holds 13 entries resolved once at type initialization, so each index keeps the same label
    /// unless the field is reassigned.
    /// </summary>
    internal static string[] Labels = new string[]
    {
        StringLookup.GetString(-1399845330),
        StringLookup.GetString(-1399845915),
        StringLookup.GetString(-1399846084),
        StringLookup.GetString(-1399846773),
        StringLookup.GetString(-1399846665),
        StringLookup.GetString(-1399846840),
        StringLookup.GetString(-1399846492),
        StringLookup.GetString(-1399846651),
        StringLookup.GetString(-1399846568),
        StringLookup.GetString(-1399845089),
        StringLookup.GetString(-1399844953),
        StringLookup.GetString(-1399845194),
        StringLookup.GetString(-1399845496)
    };
}
