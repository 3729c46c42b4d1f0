/// <summary>
/// Persists a single integer count, starting at zero, as one named settings flag.
/// </summary>
internal class RetryCounter : IEntityWriter
{
    private int count;

    public RetryCounter()
    {
        SetCount(0);
    }

    public virtual void SaveTo(ISettingsWriter setter)
    {
        setter.SetIntFlag(StringLookup.GetString(-1399684401), Count(), false);
    }

    public virtual void LoadFrom(ISettingsStore reader, int version)
    {
        // The current count is passed as the read default, so a missing key leaves it unchanged.
        SetCount(reader.GetInt(StringLookup.GetString(-1399684401), Count()));
    }

    public int Count()
    {
        return count;
    }

    public void SetCount(int value)
    {
        count = value;
    }
}
