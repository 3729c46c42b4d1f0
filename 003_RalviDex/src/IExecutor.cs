
/// <summary>
/// Single-method contract whose Execute is given both an IPipelineRunner and an IScheduler by the
/// caller.
/// </summary>
internal interface IExecutor
{
	void Execute(IPipelineRunner runner, IScheduler scheduler);
}
