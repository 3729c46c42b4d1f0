/*
 * Wraps one BatchChangeKind value, which the constructor sets and the getter and setter read or
 * replace.
 */
namespace RalviDex
{
	internal sealed class ContextHolder10
	{
		private BatchChangeKind workspace;

		internal ContextHolder10(BatchChangeKind value)
		{
			SetWorkspace(value);
		}

		internal BatchChangeKind GetWorkspace()
		{
			return workspace;
		}

		internal void SetWorkspace(BatchChangeKind value)
		{
			workspace = value;
		}
	}
}
