/// <summary>
/// Static table of 29 LinkDescriptor entries, each built from four strings fetched from
/// StringLookup when the class is initialised. Every entry passes the same lookup key as its first
/// argument and differs in the other three. The array is readonly only as a field, so the reference
/// cannot be replaced but its elements can be.
/// </summary>
internal static class DefinitionTable
{
    internal static readonly LinkDescriptor[] Definitions = new LinkDescriptor[]
    {
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399790608), StringLookup.GetString(-1399790841), StringLookup.GetString(-1399790788)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399789852), StringLookup.GetString(-1399789834), StringLookup.GetString(-1399790047)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399790547), StringLookup.GetString(-1399790534), StringLookup.GetString(-1399790496)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399793107), StringLookup.GetString(-1399793089), StringLookup.GetString(-1399792732)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399793333), StringLookup.GetString(-1399793310), StringLookup.GetString(-1399791956)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399791847), StringLookup.GetString(-1399791817), StringLookup.GetString(-1399792511)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399792222), StringLookup.GetString(-1399792199), StringLookup.GetString(-1399792378)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399794784), StringLookup.GetString(-1399794754), StringLookup.GetString(-1399794873)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399795605), StringLookup.GetString(-1399795328), StringLookup.GetString(-1399795278)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399794085), StringLookup.GetString(-1399794063), StringLookup.GetString(-1399793732)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399794584), StringLookup.GetString(-1399794297), StringLookup.GetString(-1399794210)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399796785), StringLookup.GetString(-1399796764), StringLookup.GetString(-1399796962)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399796062), StringLookup.GetString(-1399796028), StringLookup.GetString(-1399796214)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399682853), StringLookup.GetString(-1399796635), StringLookup.GetString(-1399796305)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399799162), StringLookup.GetString(-1399799138), StringLookup.GetString(-1399799259)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399798965), StringLookup.GetString(-1399798949), StringLookup.GetString(-1399799611)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399798081), StringLookup.GetString(-1399798060), StringLookup.GetString(-1399798259)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399798645), StringLookup.GetString(-1399798611), StringLookup.GetString(-1399798553)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399798409), StringLookup.GetString(-1399833970), StringLookup.GetString(-1399833930)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399833799), StringLookup.GetString(-1399833769), StringLookup.GetString(-1399834485)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399832662), StringLookup.GetString(-1399832648), StringLookup.GetString(-1399832828)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399833143), StringLookup.GetString(-1399833127), StringLookup.GetString(-1399835980)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399836264), StringLookup.GetString(-1399836236), StringLookup.GetString(-1399836188)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399788806), StringLookup.GetString(-1399834737), StringLookup.GetString(-1399834840)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399835181), StringLookup.GetString(-1399835154), StringLookup.GetString(-1399835368)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399837947), StringLookup.GetString(-1399837933), StringLookup.GetString(-1399837878)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399838431), StringLookup.GetString(-1399838406), StringLookup.GetString(-1399837050)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399836706), StringLookup.GetString(-1399836682), StringLookup.GetString(-1399836824)),
        new LinkDescriptor(StringLookup.GetString(-1399790609), StringLookup.GetString(-1399837364), StringLookup.GetString(-1399837339), StringLookup.GetString(-1399840097))
    };
}
