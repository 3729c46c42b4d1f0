/// <summary>
/// 002's double setting, an ObservableValue (003's ValueHolder one is DoubleHolder). Starts at zero when no value is given.
/// </summary>
internal sealed class DoubleSetting : ObservableValue<double>
{
    public DoubleSetting()
    {
        SetValue(0d);
    }

    public DoubleSetting(double value)
    {
        SetValue(value);
    }
}
