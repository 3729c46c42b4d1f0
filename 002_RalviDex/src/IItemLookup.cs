using System.Collections.Generic;

/// <summary>
/// Returns all ScriptDocument items as a sequence, or finds one by name.
/// </summary>
internal interface IItemLookup
{
    IEnumerable<ScriptDocument> LoadNodes();
    ScriptDocument FindNode(string name);
}
