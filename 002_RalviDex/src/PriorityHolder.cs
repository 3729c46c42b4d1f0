/// <summary>
/// Index version of a 2dsphere index; starts at 1.
/// </summary>
internal sealed class PriorityHolder
{
    private int priority;

    internal PriorityHolder()
    {
        SetIndexVersion(1);
    }

    internal int GetIndexVersion()
    {
        return priority;
    }

    internal void SetIndexVersion(int value)
    {
        priority = value;
    }
}
