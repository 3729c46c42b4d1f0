/*
 * Records a span of text by start and end character indices and start and end columns, plus a
 * settable selection flag and a caller-supplied tag.
 */
using System;

internal class TextRange
{
	private string text;

	private int startIndex;

	private int endIndex;

	private int startColumn;

	private int endColumn;

	private bool isSelected;

	private object tag;

	/// <summary>
	/// Stores the four ints as given, without checking them against the text; the third and fourth
	/// become StartColumn and EndColumn.
	/// </summary>
	public TextRange(string text, int start, int end, int length, int searchResultLine)
	{
		if (text == null)
		{
			throw new ArgumentNullException("text");
		}
		Text = text;
		StartIndex = start;
		EndIndex = end;
		StartColumn = length;
		EndColumn = searchResultLine;
	}

	/// <summary>
	/// Spans the whole text: indices run from 0 to Length - 1, so empty text gives an EndIndex of
	/// -1, and columns run from 0 to StringHelper.CountLines(text) - 1.
	/// </summary>
	public TextRange(string text, object item)
	{
		if (text == null)
		{
			throw new ArgumentNullException("text");
		}
		Text = text;
		StartIndex = 0;
		EndIndex = text.Length - 1;
		StartColumn = 0;
		EndColumn = StringHelper.CountLines(text) - 1;
		Tag = item;
	}

	public string Text
	{
		get
		{
			return text;
		}
		private set
		{
			text = value;
		}
	}

	public int StartIndex
	{
		get
		{
			return startIndex;
		}
		private set
		{
			startIndex = value;
		}
	}

	public int EndIndex
	{
		get
		{
			return endIndex;
		}
		private set
		{
			endIndex = value;
		}
	}

	public int StartColumn
	{
		get
		{
			return startColumn;
		}
		private set
		{
			startColumn = value;
		}
	}

	public int EndColumn
	{
		get
		{
			return endColumn;
		}
		private set
		{
			endColumn = value;
		}
	}

	public bool IsSelected
	{
		get
		{
			return isSelected;
		}
		set
		{
			isSelected = value;
		}
	}

	public object Tag
	{
		get
		{
			return tag;
		}
		set
		{
			tag = value;
		}
	}
}
