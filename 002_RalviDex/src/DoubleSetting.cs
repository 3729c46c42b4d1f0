/// <summary>
/// 002's double setting (an ObservableValue; 003's DoubleSetting is a ValueHolder). Starts at zero when no value is given.
/// </summary>
internal sealed class DoubleSetting3 : ObservableValue<double>
{
    public DoubleSetting3()
    {
        SetValue(0d);
    }

    public DoubleSetting3(double value)
    {
        SetValue(value);
    }
}
