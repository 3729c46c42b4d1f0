/// <summary>
/// Holds a bool in a ValueHolder; with no argument it starts as false.
/// </summary>
public class BooleanValue : ValueHolder<bool>
{
    public BooleanValue()
    {
    }

    public BooleanValue(bool value)
    {
        SetCurrent(value);
    }
}
