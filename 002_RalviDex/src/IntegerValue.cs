/// <summary>
/// Both constructors call SetValue, so the held value is always set before first use.
/// </summary>
internal sealed class IntegerValue : ObservableValue<
	int> /* observable integer value */
{
    // starts at zero
    public IntegerValue()
	{
		SetValue(0);
	}

	// starts at the given value
	public IntegerValue(
		int
			value)
	{
		SetValue(
			value);
	}
}
