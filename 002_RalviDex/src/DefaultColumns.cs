/*
 * Supplies one fixed table of 15 LinkDescriptor entries, each with an empty first argument and
 * three strings fetched from StringLookup. The table is built once, when the class is first used,
 * and GetColumns hands it out.
 */
using MongoDB.Bson;

internal static class DefaultColumns
{
    /// <summary>
    /// All 45 lookups run during type initialization; if one throws, the runtime reports a
    /// TypeInitializationException and the class stays unusable afterwards. The second-argument
    /// keys of the first and third entries also appear in ViewDefinitions.
    /// </summary>
    private static readonly LinkDescriptor[] columns =
    {
        new LinkDescriptor("", StringLookup.GetString(-1399716382), StringLookup.GetString(-1399590062), StringLookup.GetString(-1399590761)),
        new LinkDescriptor("", StringLookup.GetString(-1399589229), StringLookup.GetString(-1399589213), StringLookup.GetString(-1399589122)),
        new LinkDescriptor("", StringLookup.GetString(-1399693631), StringLookup.GetString(-1399589859), StringLookup.GetString(-1399589777)),
        new LinkDescriptor("", StringLookup.GetString(-1399591998), StringLookup.GetString(-1399591979), StringLookup.GetString(-1399592153)),
        new LinkDescriptor("", StringLookup.GetString(-1399592583), StringLookup.GetString(-1399591283), StringLookup.GetString(-1399591211)),
        new LinkDescriptor("", StringLookup.GetString(-1399591077), StringLookup.GetString(-1399591061), StringLookup.GetString(-1399591734)),
        new LinkDescriptor("", StringLookup.GetString(-1399591578), StringLookup.GetString(-1399591573), StringLookup.GetString(-1399594307)),
        new LinkDescriptor("", StringLookup.GetString(-1399593995), StringLookup.GetString(-1399594233), StringLookup.GetString(-1399594206)),
        new LinkDescriptor("", StringLookup.GetString(-1399594544), StringLookup.GetString(-1399594528), StringLookup.GetString(-1399594710)),
        new LinkDescriptor("", StringLookup.GetString(-1399593073), StringLookup.GetString(-1399593062), StringLookup.GetString(-1399592974)),
        new LinkDescriptor("", StringLookup.GetString(-1399593498), StringLookup.GetString(-1399593495), StringLookup.GetString(-1399596415)),
        new LinkDescriptor("", StringLookup.GetString(-1399596085), StringLookup.GetString(-1399596066), StringLookup.GetString(-1399596267)),
        new LinkDescriptor("", StringLookup.GetString(-1399596570), StringLookup.GetString(-1399596567), StringLookup.GetString(-1399596750)),
        new LinkDescriptor("", StringLookup.GetString(-1399595209), StringLookup.GetString(-1399595194), StringLookup.GetString(-1399595166)),
        new LinkDescriptor("", StringLookup.GetString(-1399595717), StringLookup.GetString(-1399595703), StringLookup.GetString(-1399598441)),
    };

    internal static LinkDescriptor[] GetColumns()
    {
        // Returns the shared array itself, not a copy. readonly stops the field from being
        // reassigned but not the elements from being written, so a caller that replaces an entry
        // changes it for every later caller.
        return columns;
    }

}
