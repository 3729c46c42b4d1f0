public class IntValue : ObservableValue<int>
{
    /// <summary>
    /// Passes 0 to the base, the same as IntValue(0).
    /// </summary>
    public IntValue()
    {
        base.imethod_2(0);
    }

    public IntValue(int value)
    {
        base.imethod_2(value);
    }
}
