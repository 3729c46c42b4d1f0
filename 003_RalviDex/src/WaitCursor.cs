/// <summary>
/// Holds one process-wide MessageSource in a static slot. SetSource replaces it, ClearSource
/// empties it, and HasSource reports whether one is set. FixedMessageSource returns the string
/// given at construction.
/// </summary>
public static class MessageSourceHolder
{
	private static MessageSource _source;

	public static void SetSource(MessageSource source)
	{
		_source = source;
	}
	public static void ClearSource()
	{
		_source = null;
	}
	public static MessageSource Source
	{
		get { return _source; }
	}
	public static bool HasSource
	{
		get { return _source != null; }
	}
}

public abstract class MessageSource
{
	public abstract string Text { get; }
}

public class FixedMessageSource : MessageSource
{
	private readonly string _text;

	public FixedMessageSource(string text)
	{
		_text = text;
	}

	public override string Text
	{
		get { return _text; }
	}
}
