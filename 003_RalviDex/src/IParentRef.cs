/// <summary>
/// Declares GetServer returning an IServer; IEntityNode and IListNode inherit it, so their nodes
/// can reach their server.
/// </summary>
public interface IParentRef
{
	[System.Runtime.CompilerServices.SpecialName]
	IServer GetServer();
}
