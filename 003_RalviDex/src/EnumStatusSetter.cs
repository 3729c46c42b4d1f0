using System;

/// <summary>
/// Start, Stop and Reset differ only in the PageTemplate value sent to the detail screen, which is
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
        _diContainer.imethod_4<IDetailScreen>().imethod_0().imethod_19(PageTemplate.const_1);
    }

    public void Stop()
    {
        this._diContainer.imethod_4<IDetailScreen>().imethod_0().imethod_19(PageTemplate.const_5);
    }

    public void Reset()
    {
        this._diContainer.imethod_4<IDetailScreen>().imethod_0().imethod_19(PageTemplate.const_6);
    }
}
