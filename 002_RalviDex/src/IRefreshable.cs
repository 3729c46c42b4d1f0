/// <summary>
/// Single parameterless method, ApplyTheme, with no return value.
/// </summary>
internal interface IRefreshable4
{
    void ApplyTheme();
}
