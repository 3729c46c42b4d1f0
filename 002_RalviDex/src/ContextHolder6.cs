/// <summary>
/// Holds one CommandKind value, given at construction and replaceable later through SetContext.
/// </summary>
internal sealed class ContextHolder6
{
	private CommandKind context;

	internal CommandKind GetContext()
	{
		return context;
	}

	internal void SetContext(CommandKind value)
	{
		context = value;
	}

	internal ContextHolder6(CommandKind value)
	{
		SetContext(value);
	}
}
