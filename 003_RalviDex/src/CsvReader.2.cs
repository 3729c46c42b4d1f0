/*
 * Splits lines read from a stream into lists of raw field strings, one line per ReadFields call,
 * using a separator and quote character that can be changed. Quoted fields may hold separators and
 * doubled quotes, but they are returned with their quotes and doublings intact. A null result
 * marks the end of input, and Close closes the StreamReader and, with it, the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

internal class CsvReader
{
	private char fieldSeparator;
	private char quoteCharacter;
	private int previousFieldCount;

	private readonly StreamReader reader;

	public CsvReader(Stream stream, Encoding encoding)
	{
		if (stream == null)
		{
			throw new ArgumentNullException("stream");
		}
		if (encoding == null)
		{
			throw new ArgumentNullException("encoding");
		}
		this.FieldSeparator = ',';
		this.QuoteCharacter = '"';
		this.reader = new StreamReader(stream, encoding);
		this.PreviousFieldCount = -1;
	}

	public List<string> ReadFields()
	{
		string text = this.reader.ReadLine();
		if (text == null)
		{
			return null;
		}
		// Starts at -1, so the first ReadFields call leaves it at 0; each later call adds one.
		int num = this.PreviousFieldCount;
		this.PreviousFieldCount = num + 1;
		List<string> list = new List<string>();
		bool atFieldStart = true;
		bool inQuotes = false;
		int fieldStart = 0;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (atFieldStart)
			{
				// A field counts as quoted only if its first character is the quote; a quote later
				// in an unquoted field is plain text.
				inQuotes = (c == this.QuoteCharacter);
				atFieldStart = false;
			}
			else if (inQuotes && c == this.QuoteCharacter)
			{
				// A doubled quote inside a quoted field is skipped as one literal quote and does
				// not close the field. Example: "x,y",z gives the fields "x,y" (quotes kept) and
				// z.
				if (i + 1 < text.Length && text[i + 1] == this.QuoteCharacter)
				{
					i++;
				}
				else
				{
					inQuotes = false;
				}
			}
			if (!inQuotes && c == this.FieldSeparator)
			{
				string field = text.Substring(fieldStart, i - fieldStart);
				list.Add(field);
				atFieldStart = true;
				fieldStart = i + 1;
			}
			// The last field is added on the final character. So a,b gives a and b, a, gives a and
			// an empty field, and an empty line gives an empty list.
			if (i == text.Length - 1)
			{
				string lastField = text.Substring(fieldStart);
				list.Add(lastField);
			}
		}
		return list;
	}

	public void Close()
	{
		this.reader.Close();
	}

	public char FieldSeparator
	{
		get
		{
			return this.fieldSeparator;
		}
		set
		{
			this.fieldSeparator = value;
		}
	}

	public char QuoteCharacter
	{
		get
		{
			return this.quoteCharacter;
		}
		set
		{
			this.quoteCharacter = value;
		}
	}

	public int PreviousFieldCount
	{
		get
		{
			return this.previousFieldCount;
		}
		private set
		{
			this.previousFieldCount = value;
		}
	}
}
