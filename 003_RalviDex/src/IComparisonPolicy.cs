internal interface IComparisonPolicy
{
	bool IsEqualTo(ServerSettings settings, ConnectionProfile profile);

	bool IsSameValue(ServerSettings settings, ConnectionProfile profile);
}
