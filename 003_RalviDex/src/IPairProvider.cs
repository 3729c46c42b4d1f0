/// <summary>
/// Declares a single GetAll enumeration of DatabaseRef values, the type IPairLinker.Add accepts.
/// </summary>
internal interface IPairProvider
{
	System.Collections.Generic.IEnumerable<DatabaseRef> GetAll();
}
