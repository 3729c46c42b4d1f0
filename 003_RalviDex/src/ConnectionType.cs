/// <summary>Stored kind of a server connection; const_N are the ordinal names some callers use.</summary>
public enum ConnectionType
{
	Direct = 0, const_0 = 0, None = 0,
	Standalone = 1, const_1 = 1, StandaloneHost = 1, ConnectionTypeStandaloneHost = 1,
	ReplicaSet = 2, const_2 = 2, ConnectionTypeReplicaSet = 2,
	Sharded = 3, const_3 = 3, ShardRouter = 3, ConnectionTypeShardRouter = 3,
	MongoSrv = 4, const_4 = 4
}
