using System;

/// <summary>
/// Start, Stop and Reset differ only in the options page (SortKind) sent to the settings model, which is
/// fetched on every call.
/// </summary>
class EnumStatusSetter : IStateMachine
{
    private readonly IDiContainer _diContainer;

    public EnumStatusSetter(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this._diContainer = diContainer;
    }

    public void Start()
    {
        _diContainer.Get<ISettingsPresenter>().Subject().Category(SortKind.Name);
    }

    public void Stop()
    {
        this._diContainer.Get<ISettingsPresenter>().Subject().Category(SortKind.Modified);
    }

    public void Reset()
    {
        this._diContainer.Get<ISettingsPresenter>().Subject().Category(SortKind.Type);
    }
}
