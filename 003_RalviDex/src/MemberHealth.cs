/// <summary>Health of a replica set member as reported by replSetGetStatus.</summary>
public enum MemberHealth
{
	Unknown, Up, Down
}
