/// <summary>How the connection editor reaches the server.</summary>
public enum ConnectionMode
{
	None = -1, Default = 0, Direct = 0,
	Standalone = 1, StandaloneHost = 1,
	ReplicaSet = 2,
	Cluster = 3, Sharded = 3, ShardRouter = 3,
	ConnectionString = 4, Uri = 4,
	Srv = 5, DnsSrv = 5, StandaloneSrv = 5, SeedList = 5,
	ReplicaSetSrv = 6,
	Restricted = 7, Filtered = 8, NoSql = 9
}
