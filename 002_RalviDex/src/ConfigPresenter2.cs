/// <summary>
/// Forwards log entries from a meta source to a page logger.
/// </summary>
internal sealed class ConfigPresenter2 : BindingBase<IMetaSource, IPageLogger>, IConfigBinding, IHandlePair<IMetaSource, IPageLogger>
{
	/// <summary>
	/// The source must already be usable here, because the constructor reads its meta state and
	/// registers handlers on it.
	/// </summary>
	public ConfigPresenter2(IMetaSource source, IPageLogger logger) : base(source, logger)
	{
		// Options are bound before either log handler is attached.
		BindingExtensions22.BindOptions(GetFirst().GetMetaState(), GetSecond().GetLogView());
		// Entries with a message and a flag go to Log. Entries with an added detail go to
		// LogWithDetail.
		GetFirst().AddMetaItem(new StringBoolHandler(OnLog));
		GetFirst().AddMetaHandler(new TextHandler2(OnLogWithDetail));
	}

	/// <summary>
	/// Adds no work. Log entries reach the logger only through the two handlers.
	/// </summary>
	protected override void PushToView()
	{
	}

	private void OnLog(string message, bool flag)
	{
		GetSecond().Log(message, flag);
	}

	private void OnLogWithDetail(string message, bool flag, string detail)
	{
		GetSecond().LogWithDetail(message, flag, detail);
	}
}
