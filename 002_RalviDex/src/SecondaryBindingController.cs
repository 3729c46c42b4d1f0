/// <summary>
/// PushToView copies four values from the first object to the log writer: the title as a warning,
/// the config path as debug, the status as info and the config name as an error.
/// </summary>
internal sealed class SecondaryBindingController : BindingBase<IPageCommands, ILogWriter3>, IBindingPresenter, IHandlePair<IPageCommands, ILogWriter3> {
    public SecondaryBindingController(IPageCommands commands, ILogWriter3 logWriter) : base(commands, logWriter) {
    }

    protected override void PushToView() {
        GetSecond().LogWarning(GetFirst().GetTitle());
        GetSecond().LogDebug(GetFirst().GetConfigPath());
        GetSecond().LogInfo(GetFirst().GetStatus());
        GetSecond().LogError(GetFirst().GetConfigName());
    }
}
