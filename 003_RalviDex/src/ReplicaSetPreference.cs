/// <summary>Read preference of a replica set connection, as the server session takes it.</summary>
public enum ReplicaSetPreference
{
	PrimaryOnly,
	PrimaryPreferred,
	SecondaryOnly,
	SecondaryPreferred,
	Nearest
}
