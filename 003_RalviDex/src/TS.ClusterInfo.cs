/// <summary>
/// Server summary. Defaults are an empty version, an empty replica set name, zero members and not
/// sharded, so readers get values before any load.
/// </summary>
public class ClusterInfo
{
	internal ClusterInfo()
	{
		SetVersion(new ServerVersion());
		SetReplicaSetName(string.Empty);
		SetMemberCount(0);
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

	internal int GetMemberCount()
	{
		return memberCount;
	}

	internal void SetMemberCount(int value)
	{
		memberCount = value;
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

	private int memberCount;

	private bool isSharded;
}
