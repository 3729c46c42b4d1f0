/// <summary>
/// Gives the server that owns a node.
/// </summary>
internal interface IParentRef
{
	[System.Runtime.CompilerServices.SpecialName]
	IServer GetServer();
}
