/// <summary>
/// Titled tool configured only with a looked-up title string.
/// </summary>
internal sealed class DefaultLabelRule : TitledTool
{
    public DefaultLabelRule() : base(StringLookup.GetString(-1399424836))
    {
    }
}
