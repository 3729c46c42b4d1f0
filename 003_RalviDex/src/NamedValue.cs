/// <summary>
/// A plain named item.
/// </summary>
internal class NamedValue : NamedItem
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NamedValue"/> class.
    /// </summary>
    /// <param name="name">The name.</param>
    internal NamedValue(string name)
        : base(name)
    {
    }
}
