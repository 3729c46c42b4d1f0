/// <summary>
/// A text editor bound to a string value (the adapters over the editors implement it).
/// </summary>
internal interface TextBinding : IValueHolder4<string>, IPageFlags
{
    void SelectAll();
}
