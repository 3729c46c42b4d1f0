/// <summary>
/// What a map-reduce editor reports: a run brought results (Data), a run failed (Log), or the
/// source collection changed (Collection).
/// </summary>
internal enum ScriptResultKind
{
	Data,
	Log,
	Collection
}

internal class ResultEventArgs
{
	private readonly ScriptResultKind kind;

	internal ResultEventArgs(ScriptResultKind kind)
	{
		this.kind = kind;
	}

	internal ScriptResultKind Kind()
	{
		return this.kind;
	}
}

internal delegate void ScriptResultHandler(ResultEventArgs args);
