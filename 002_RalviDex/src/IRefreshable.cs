internal interface IRefreshable
{
    /// <summary>
    /// Reapplies the current theme to the control.
    /// </summary>
    void ApplyTheme();
}
