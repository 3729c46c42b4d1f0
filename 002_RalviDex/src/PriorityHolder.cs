/// <summary>
/// Mutable priority that starts at 1.
/// </summary>
internal sealed class PriorityHolder
{
    private int priority;

    internal PriorityHolder()
    {
        SetPriority(1);
    }

    internal int GetPriority()
    {
        return priority;
    }

    internal void SetPriority(int value)
    {
        priority = value;
    }
}
