/// <summary>
/// One database a server lists, by name.
/// </summary>
public class ConnectionProperties : EntityBase
{
	internal ConnectionProperties(string name) : base(name)
	{
	}
}
