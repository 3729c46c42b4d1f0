/// <summary>
/// Action with start, stop and reset steps.
/// </summary>
internal interface IStateMachine
{
	void Start();

	void Stop();

	void Reset();
}
