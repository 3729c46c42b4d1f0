/*
 * Holds a fixed table of 47 LinkDescriptor entries, each with an empty first argument and three
 * strings from StringLookup. The table is built once, when the class is first touched, and
 * GetViews returns it as is. It has the same shape as DefaultColumns, and several of its
 * second-argument keys recur in DefaultColumns and TableDefinitions.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using System.Resources;

internal static class ViewDefinitions
{
    /// <summary>
    /// The 141 lookups (47 entries times three) run during type initialization. A lookup that
    /// throws surfaces as TypeInitializationException on the first use of the class and on every
    /// later use. Entries keep their declared order, so a caller that indexes the array depends on
    /// it. The second-argument keys of entries 2 and 17 match DefaultColumns entries 1 and 3, and
    /// those of entries 1, 39 and 45 match TableDefinitions entries 2, 46 and 48.
    /// </summary>
    private static readonly LinkDescriptor[] views =
    {
        new LinkDescriptor("", StringLookup.GetString(-1399657103), StringLookup.GetString(-1399716107), StringLookup.GetString(-1399716299)),
        new LinkDescriptor("", StringLookup.GetString(-1399716382), StringLookup.GetString(-1399716362), StringLookup.GetString(-1399716548)),
        new LinkDescriptor("", StringLookup.GetString(-1399686290), StringLookup.GetString(-1399686285), StringLookup.GetString(-1399686953)),
        new LinkDescriptor("", StringLookup.GetString(-1399685453), StringLookup.GetString(-1399685437), StringLookup.GetString(-1399685614)),
        new LinkDescriptor("", StringLookup.GetString(-1399686071), StringLookup.GetString(-1399686042), StringLookup.GetString(-1399685710)),
        new LinkDescriptor("", StringLookup.GetString(-1399688391), StringLookup.GetString(-1399688354), StringLookup.GetString(-1399689020)),
        new LinkDescriptor("", StringLookup.GetString(-1399688871), StringLookup.GetString(-1399688853), StringLookup.GetString(-1399687535)),
        new LinkDescriptor("", StringLookup.GetString(-1399688141), StringLookup.GetString(-1399688113), StringLookup.GetString(-1399688070)),
        new LinkDescriptor("", StringLookup.GetString(-1399690465), StringLookup.GetString(-1399690450), StringLookup.GetString(-1399690407)),
        new LinkDescriptor("", StringLookup.GetString(-1399691201), StringLookup.GetString(-1399691185), StringLookup.GetString(-1399691142)),
        new LinkDescriptor("", StringLookup.GetString(-1399690049), StringLookup.GetString(-1399690040), StringLookup.GetString(-1399690219)),
        new LinkDescriptor("", StringLookup.GetString(-1399692475), StringLookup.GetString(-1399692460), StringLookup.GetString(-1399693110)),
        new LinkDescriptor("", StringLookup.GetString(-1399691582), StringLookup.GetString(-1399691563), StringLookup.GetString(-1399691773)),
        new LinkDescriptor("", StringLookup.GetString(-1399692213), StringLookup.GetString(-1399692197), StringLookup.GetString(-1399691879)),
        new LinkDescriptor("", StringLookup.GetString(-1399694767), StringLookup.GetString(-1399694749), StringLookup.GetString(-1399694421)),
        new LinkDescriptor("", StringLookup.GetString(-1399695142), StringLookup.GetString(-1399695116), StringLookup.GetString(-1399695289)),
        new LinkDescriptor("", StringLookup.GetString(-1399693631), StringLookup.GetString(-1399693609), StringLookup.GetString(-1399693803)),
        new LinkDescriptor("", StringLookup.GetString(-1399694108), StringLookup.GetString(-1399694097), StringLookup.GetString(-1399694257)),
        new LinkDescriptor("", StringLookup.GetString(-1399697348), StringLookup.GetString(-1399697336), StringLookup.GetString(-1399697282)),
        new LinkDescriptor("", StringLookup.GetString(-1399695776), StringLookup.GetString(-1399695754), StringLookup.GetString(-1399695408)),
        new LinkDescriptor("", StringLookup.GetString(-1399698865), StringLookup.GetString(-1399698842), StringLookup.GetString(-1399698483)),
        new LinkDescriptor("", StringLookup.GetString(-1399697762), StringLookup.GetString(-1399697738), StringLookup.GetString(-1399697917)),
        new LinkDescriptor("", StringLookup.GetString(-1399697943), StringLookup.GetString(-1399698176), StringLookup.GetString(-1399698097)),
        new LinkDescriptor("", StringLookup.GetString(-1399701382), StringLookup.GetString(-1399701109), StringLookup.GetString(-1399701236)),
        new LinkDescriptor("", StringLookup.GetString(-1399699552), StringLookup.GetString(-1399699525), StringLookup.GetString(-1399699709)),
        new LinkDescriptor("", StringLookup.GetString(-1399700458), StringLookup.GetString(-1399700436), StringLookup.GetString(-1399700368)),
        new LinkDescriptor("", StringLookup.GetString(-1399703876), StringLookup.GetString(-1399604539), StringLookup.GetString(-1399604499)),
        new LinkDescriptor("", StringLookup.GetString(-1399605022), StringLookup.GetString(-1399605001), StringLookup.GetString(-1399605208)),
        new LinkDescriptor("", StringLookup.GetString(-1399603320), StringLookup.GetString(-1399603304), StringLookup.GetString(-1399603252)),
        new LinkDescriptor("", StringLookup.GetString(-1399603966), StringLookup.GetString(-1399603949), StringLookup.GetString(-1399603889)),
        new LinkDescriptor("", StringLookup.GetString(-1399607118), StringLookup.GetString(-1399607103), StringLookup.GetString(-1399607265)),
        new LinkDescriptor("", StringLookup.GetString(-1399607016), StringLookup.GetString(-1399606997), StringLookup.GetString(-1399606932)),
        new LinkDescriptor("", StringLookup.GetString(-1399605258), StringLookup.GetString(-1399605498), StringLookup.GetString(-1399605434)),
        new LinkDescriptor("", StringLookup.GetString(-1399605912), StringLookup.GetString(-1399605890), StringLookup.GetString(-1399608654)),
        new LinkDescriptor("", StringLookup.GetString(-1399608566), StringLookup.GetString(-1399608545), StringLookup.GetString(-1399608510)),
        new LinkDescriptor("", StringLookup.GetString(-1399607613), StringLookup.GetString(-1399607590), StringLookup.GetString(-1399607554)),
        new LinkDescriptor("", StringLookup.GetString(-1399608122), StringLookup.GetString(-1399608105), StringLookup.GetString(-1399608293)),
        new LinkDescriptor("", StringLookup.GetString(-1399610575), StringLookup.GetString(-1399610556), StringLookup.GetString(-1399610502)),
        new LinkDescriptor("", StringLookup.GetString(-1399609614), StringLookup.GetString(-1399609850), StringLookup.GetString(-1399609803)),
        new LinkDescriptor("", StringLookup.GetString(-1399609949), StringLookup.GetString(-1399609928), StringLookup.GetString(-1399609864)),
        new LinkDescriptor("", StringLookup.GetString(-1399612681), StringLookup.GetString(-1399612921), StringLookup.GetString(-1399612813)),
        new LinkDescriptor("", StringLookup.GetString(-1399613233), StringLookup.GetString(-1399613220), StringLookup.GetString(-1399613410)),
        new LinkDescriptor("", StringLookup.GetString(-1399611614), StringLookup.GetString(-1399611598), StringLookup.GetString(-1399612283)),
        new LinkDescriptor("", StringLookup.GetString(-1399614547), StringLookup.GetString(-1399614530), StringLookup.GetString(-1399614718)),
        new LinkDescriptor("", StringLookup.GetString(-1399613920), StringLookup.GetString(-1399613900), StringLookup.GetString(-1399613854)),
        new LinkDescriptor("", StringLookup.GetString(-1399614124), StringLookup.GetString(-1399614117), StringLookup.GetString(-1399616816)),
        new LinkDescriptor("", StringLookup.GetString(-1399617522), StringLookup.GetString(-1399617511), StringLookup.GetString(-1399617427)),
    };

    /// <summary>
    /// Returns the shared array, not a copy. readonly only stops the field from being reassigned,
    /// so replacing an element here changes it for every caller of GetViews.
    /// </summary>
    internal static LinkDescriptor[] GetViews()
    {
        return views;
    }

}
