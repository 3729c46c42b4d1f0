internal class SrvPrefixScheme : ConnectionScheme
{
    public SrvPrefixScheme() : base("mongodb+srv://")
    {
    }
}
