/// <summary>
/// Declares a single GetAll enumeration of UserDefinition values, the type IOwnedLinker.CreateUser
/// accepts.
/// </summary>
internal interface IOwnedProvider
{
	System.Collections.Generic.IEnumerable<UserDefinition> GetAll();
}
