/*
 * Keeps the raw quoted match as the base text and the inner text in Text; a null inner value
 * throws.
 */
using System;

internal class SingleQuotedStringToken : Token
{
	private string text;

	public SingleQuotedStringToken(string rawText, string value)
		: base(rawText)
	{
		if (value == null)
		{
			throw new ArgumentNullException("value");
		}
		this.Text = value;
	}

	/// <summary>
	/// Hides Token's Text, so code that reads a Token reference, such as Tokenizer, sees the raw
	/// quoted text.
	/// </summary>
	public string Text
	{
		get
		{
			return this.text;
		}
		private set
		{
			this.text = value;
		}
	}
}
