internal interface IComparisonPolicy
{
	bool IsEqualTo(ServerSettings settings, ServerProperties profile);

	bool IsSameValue(ServerSettings settings, ServerProperties profile);
}
