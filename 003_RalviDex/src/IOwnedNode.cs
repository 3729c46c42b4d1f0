/// <summary>
/// Tree item exposing an index model.
/// </summary>
internal interface IOwnedNode : IItem
{
	[System.Runtime.CompilerServices.SpecialName]
	IndexModel GetProperties();
}
