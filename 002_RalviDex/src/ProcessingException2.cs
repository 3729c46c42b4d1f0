using System;

/// <summary>
/// Stops CommandPump's export at the first failed row when ImmediateError is set; the row has
/// already been counted and reported, so the pump rethrows it unchanged.
/// </summary>
internal sealed class ProcessingException2 : Exception
{
	public ProcessingException2()
		: base("The export stopped at the first row that failed.")
	{
	}
}
