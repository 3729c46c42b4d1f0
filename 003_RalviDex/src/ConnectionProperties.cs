/// <summary>
/// One database a server lists, by name.
/// </summary>
internal class ConnectionProperties : EntityBase
{
	internal ConnectionProperties(string name) : base(name)
	{
	}
}
