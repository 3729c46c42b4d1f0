/// <summary>
/// Declares a single GetAll enumeration of ServerFunction values, the same type that
/// IEntityLinker.Add accepts.
/// </summary>
internal interface IEntityProvider
{
	System.Collections.Generic.IEnumerable<ServerFunction> GetAll();
}
