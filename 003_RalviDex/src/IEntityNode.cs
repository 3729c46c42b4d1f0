/// <summary>
/// Extends IItem and IParentRef, so a node also exposes GetServer, and adds GetMember returning a
/// ReplicaMember.
/// </summary>
public interface IEntityNode : IItem, IParentRef
{
	[System.Runtime.CompilerServices.SpecialName]
	ReplicaMember GetMember();
}
