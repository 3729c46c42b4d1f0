/// <summary>
/// Read-only status: a name, subtitle and description plus busy and ready flags, neither of which
/// can be set here.
/// </summary>
public interface IStatusInfo
{
    [System.Runtime.CompilerServices.SpecialName]
    string GetName();

    [System.Runtime.CompilerServices.SpecialName]
    string GetSubtitle();

    [System.Runtime.CompilerServices.SpecialName]
    string GetDescription();

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsBusy();

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsReady();
}
