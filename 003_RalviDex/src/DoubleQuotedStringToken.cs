/*
 * Double-quoted string token: the raw text goes to its base and the non-null inner text to Value.
 */
using System;

public class DoubleQuotedStringToken : ConnectionScheme
{
	private string value;

	public DoubleQuotedStringToken(string text, string value) : base(text)
	{
		if (value == null)
		{
			throw new ArgumentNullException("value");
		}
		this.Value = value;
	}

	public string Value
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
