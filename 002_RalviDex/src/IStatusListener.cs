/// <summary>
/// Three void methods: Show, Hide2, and SetProgress, which takes an int percent.
/// </summary>
internal interface IStatusListener
{
    void Show();
    void Hide2();
    void SetProgress(int percent);
}
