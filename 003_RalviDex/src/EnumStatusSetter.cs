using System;

/// <summary>
/// Start, Stop and Reset differ only in the options page the options dialog opens on (the other
/// naming's page values 1, 5 and 6), which is fetched on every call.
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
        _diContainer.imethod_4<ISettingsPresenter>().Subject().Category(SortKind.Name);
    }

    public void Stop()
    {
        this._diContainer.imethod_4<ISettingsPresenter>().Subject().Category(SortKind.Modified);
    }

    public void Reset()
    {
        this._diContainer.imethod_4<ISettingsPresenter>().Subject().Category(SortKind.Type);
    }
}
