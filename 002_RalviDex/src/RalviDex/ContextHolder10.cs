namespace RalviDex
{
	/// <summary>
	/// Holds one workspace value that can be replaced.
	/// </summary>
	internal sealed class ContextHolder10
	{
		private ResultKind workspace;

		internal ContextHolder10(ResultKind value)
		{
			SetWorkspace(value);
		}

		internal ResultKind GetWorkspace()
		{
			return workspace;
		}

		internal void SetWorkspace(ResultKind value)
		{
			workspace = value;
		}
	}
}
