/// <summary>
/// Index entry: a key relative to its block, paired with an integer value.
/// </summary>
internal class IndexEntry : ShortKey
{
	private int value;

	internal int GetValue()
	{
		return value;
	}

	internal void SetValue(int newValue)
	{
		value = newValue;
	}
}
