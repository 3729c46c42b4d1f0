using System;
using System.IO;

/// <summary>
/// Holds a script's text with a numeric id; the id is -1 when no line number was given. A script
/// tab opened from or saved to a file also keeps the file path and whether its text is unsaved.
/// </summary>
internal class ScriptReference
{
	private string text;

	private int id;

	private string filePath = string.Empty;

	private bool dirty;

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

	/// <summary>
	/// An empty path means the script has no file.
	/// </summary>
	public ScriptReference(int id, string text, string filePath) : this(id, text)
	{
		SetFilePath(filePath);
	}

	public string Text
	{
		get
		{
			return text;
		}
		set
		{
			// Replacing the text marks the script unsaved; the constructor's first assignment does not.
			if (text != null && text != value)
			{
				dirty = true;
			}
			text = value;
		}
	}

	/// <summary>
	/// A script with a file is named by the file name.
	/// </summary>
	public string Describe()
	{
		if (HasFilePath())
		{
			return Path.GetFileName(filePath);
		}
		return string.Format("Script {0}", Id);
	}

	public string FilePath()
	{
		return filePath;
	}

	public void SetFilePath(string value)
	{
		filePath = value ?? string.Empty;
	}

	public bool HasFilePath()
	{
		return filePath != string.Empty;
	}

	public bool IsDirty()
	{
		return dirty;
	}

	public void SetDirty(bool value)
	{
		dirty = value;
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
