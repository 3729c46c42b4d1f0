/// <summary>
/// Extends IItem only, without IParentRef, and adds GetProperties returning an IndexModel.
/// </summary>
public interface IOwnedNode : IItem
{
	[System.Runtime.CompilerServices.SpecialName]
	IndexModel GetProperties();
}
