internal interface IEntryView : IAccessible
{
    /// <summary>
    /// SetText writes text directly; Content is a separate text binding.
    /// </summary>
    void SetText(string text);

    ITextBinding Content { get; }
}
