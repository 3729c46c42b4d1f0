/// <summary>
/// Starts at zero when no value is given.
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
