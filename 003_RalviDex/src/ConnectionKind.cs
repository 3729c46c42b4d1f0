/// <summary>Topology a connection targets; const_N are the ordinal names some callers use.</summary>
public enum ConnectionKind
{
	None = 0, Default = 0, Direct = 0,
	Standalone = 1, Single = 1, const_1 = 1,
	ReplicaSet = 2, ReplSet = 2, const_2 = 2,
	Sharded = 3, Mongos = 3, Cluster = 3, const_3 = 3,
	ConnectionString = 4
}
