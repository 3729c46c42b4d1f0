/// <summary>
/// Loads, creates a default, or saves a TrialStateBase-derived state at a path.
/// </summary>
internal interface IEntryStore<TState> where TState : TrialStateBase
{
	TState Load(string path);

	TState CreateDefault();

	void Save(TState state, string path);
}
