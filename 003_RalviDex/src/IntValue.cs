/// <summary>
/// Int holder that starts at 0 unless a starting value is passed.
/// </summary>
public class IntValue : ObservableValue<int>
{
    public IntValue()
    {
        base.Set(0);
    }

    public IntValue(int value)
    {
        base.Set(value);
    }
}
