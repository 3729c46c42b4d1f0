/// <summary>
/// Descriptor that quotes names through a StatementSplitter and always reports itself as disabled.
/// </summary>
internal sealed class KeyResolver : DescriptorBase
{
    private readonly StatementSplitter splitter = new StatementSplitter();

    internal override string FormatName(string name)
    {
        return splitter.QuoteIfMultiple(name);
    }

    internal override bool IsEnabled()
    {
        return false;
    }
}
