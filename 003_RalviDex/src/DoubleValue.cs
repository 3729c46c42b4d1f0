/// <summary>
/// Double holder that starts at 0 unless a starting value is passed.
/// </summary>
public class DoubleValue : ObservableValue<double>
{
    public DoubleValue()
    {
        base.Set(0);
    }

    public DoubleValue(double value)
    {
        base.Set(value);
    }
}
