/*
 * Menu node base that stores two strings fixed at construction for subclasses to read. The encoded
 * one is title-cased by TextHelpers2 unless it is empty.
 */
using MongoDB.Driver;
using MongoDB.Driver.GridFS;

internal abstract class PairedValueBase : MenuNode
{
	private string primaryValue;

	private string encodedValue;

	protected PairedValueBase(string text, string primary, string encoded)
		: base(text)
	{
		SetPrimaryValue(primary);
		// An empty string stays empty. A null value is not equal to string.Empty, so it is passed
		// to ToTitleCase.
		SetEncodedValue((encoded != string.Empty) ? TextHelpers2.ToTitleCase(encoded) : string.Empty);
	}

	protected string GetPrimaryValue()
	{
		return primaryValue;
	}

	private void SetPrimaryValue(string value)
	{
		primaryValue = value;
	}

	protected string GetEncodedValue()
	{
		return encodedValue;
	}

	private void SetEncodedValue(string value)
	{
		encodedValue = value;
	}
}
