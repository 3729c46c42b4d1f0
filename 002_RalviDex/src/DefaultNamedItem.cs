/// <summary>
/// A NamedItem3 whose name is fixed to one looked-up string.
/// </summary>
sealed class DefaultNamedItem : NamedItem3
{
    public DefaultNamedItem() : base(StringLookup.GetString(-1399411513))
    {
        
    }
}
