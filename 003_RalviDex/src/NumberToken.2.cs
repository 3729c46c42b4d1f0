/// <summary>
/// Token keeping the matched characters as text and their parsed value in NumericValue.
/// </summary>
internal class NumberToken : Token
{
	private double numericValue;

	public NumberToken(string text, double value)
		: base(text)
	{
		this.NumericValue = value;
	}

	public double NumericValue
	{
		get
		{
			return this.numericValue;
		}
		private set
		{
			this.numericValue = value;
		}
	}
}
