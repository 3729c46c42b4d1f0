/// <summary>Read preference of a replica set connection, as saved in the connection settings and shown in the editor.</summary>
internal enum ReplicaSetPreferenceInput
{
	Primary,
	PrimaryPreferred,
	Secondary,
	SecondaryPreferred,
	Nearest
}
