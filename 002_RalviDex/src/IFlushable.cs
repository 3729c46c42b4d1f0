/// <summary>
/// Has one parameterless Execute method, called to run the implementer's work.
/// </summary>
internal interface IFlushable
{
	void Execute();
}
