/// <summary>
/// The latest day the program ran, kept beside the first run date.
/// </summary>
internal class LastRunDateStore : FirstRunDateStore
{
	public LastRunDateStore(string storageKey) : base(storageKey, "LastRun")
	{
	}
}
