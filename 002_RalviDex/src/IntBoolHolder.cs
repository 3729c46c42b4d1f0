/// <summary>
/// Holds one int and one bool behind plain getters and setters, with no validation.
/// </summary>
internal sealed class IntBoolHolder
{
	private int intValue;

	private bool boolValue;

	public int GetIntValue()
	{
		return intValue;
	}

	public void SetIntValue(int value)
	{
		intValue = value;
	}

	public bool GetBoolValue()
	{
		return boolValue;
	}

	public void SetBoolValue(bool value)
	{
		boolValue = value;
	}
}
