/// <summary>
/// Number token: the raw text goes to its base and the parsed double to Value.
/// </summary>
public class NumberToken : ConnectionScheme
{
	private double value;

	public NumberToken(string text, double value) : base(text)
	{
		this.Value = value;
	}

	public double Value
	{
		get
		{
			return this.value;
		}
		private set
		{
			this.value = value;
		}
	}
}
