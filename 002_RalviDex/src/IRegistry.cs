/// <summary>
/// Contract with Reset plus paired Register and Unregister calls for FlagHandler2 values.
/// </summary>
internal interface IRegistry
{
    void Reset();
    void Register(FlagHandler2 handler);
    void Unregister(FlagHandler2 handler);
}
