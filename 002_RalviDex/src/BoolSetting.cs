/// <summary>
/// Observable boolean setting, created with the default value or seeded through SetValue.
/// </summary>
public sealed class BoolSetting : ObservableValue<bool>
{
    public BoolSetting()
    {
    }

    public BoolSetting(bool value)
    {
        SetValue(value);
    }
}
