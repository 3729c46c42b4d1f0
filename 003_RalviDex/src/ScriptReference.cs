using System;

/// <summary>
/// Holds a script's text with a numeric id; the id is -1 when no line number was given.
/// </summary>
internal class ScriptReference
{
	private string text;

	private int id;

	public ScriptReference(string text) : this(-1, text)
	{
	}

	/// <summary>
	/// The text must not be null; the line number is stored as the id without any range check.
	/// </summary>
	public ScriptReference(int matchLineNumber, string text)
	{
		if (text == null)
		{
			throw new ArgumentNullException("text");
		}
		Id = matchLineNumber;
		Text = text;
	}

	public string Text
	{
		get
		{
			return text;
		}
		set
		{
			text = value;
		}
	}

	public string Describe()
	{
		return string.Format("Script {0}", Id);
	}

	public int Id
	{
		get
		{
			return id;
		}
		internal set
		{
			id = value;
		}
	}
}
