/// <summary>
/// IFormLayout extension that sets title, detail, progress and cancel state and returns two button
/// bindings.
/// </summary>
internal interface IPaginator : IFormLayout
{
    void SetTitle(string title);
    void SetDetail(string detail);
    void SetProgress(int current, int total);
    void SetCancelEnabled(bool enabled);
    IColumnView PrimaryButtonBinding();
    IColumnView SecondaryButtonBinding();
}
