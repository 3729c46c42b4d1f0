/// <summary>
/// Boolean observable value; the parameterless form keeps the base default.
/// </summary>
internal sealed class BoolSetting : ObservableValue<bool>
{
    public BoolSetting()
    {
    }

    public BoolSetting(bool value)
    {
        SetValue(value);
    }
}
