/// <summary>
/// Holds facts gathered while loading a server: its version, replica set name, config version and
/// whether the connection is sharded. The constructor starts with an empty version, an empty name,
/// config version zero and not sharded.
/// </summary>
public class ClusterInfo
{
	internal ClusterInfo()
	{
		SetVersion(new ServerVersion());
		SetReplicaSetName(string.Empty);
		SetConfigVersion(0);
		SetIsSharded(false);
	}

	internal ServerVersion GetVersion()
	{
		return version;
	}

	internal void SetVersion(ServerVersion value)
	{
		version = value;
	}

	internal string GetReplicaSetName()
	{
		return replicaSetName;
	}

	internal void SetReplicaSetName(string value)
	{
		replicaSetName = value;
	}

	internal int GetConfigVersion()
	{
		return configVersion;
	}

	internal void SetConfigVersion(int value)
	{
		configVersion = value;
	}

	internal bool GetIsSharded()
	{
		return isSharded;
	}

	internal void SetIsSharded(bool value)
	{
		isSharded = value;
	}

	private ServerVersion version;

	private string replicaSetName;

	private int configVersion;

	private bool isSharded;
}
