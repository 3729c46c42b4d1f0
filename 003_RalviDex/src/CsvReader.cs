/*
 * Reads delimited text one physical line at a time and splits each line into raw field strings.
 * Delimiter and quote default to comma and double quote, and they may be changed between calls to
 * ReadRow. Quoted fields keep their surrounding quotes and doubled quotes, and because each row is
 * one ReadLine a quoted field cannot span lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class CsvReader
{
	private char delimiter;

	private char quote;

	private int rowIndex;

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
		this.Delimiter = ',';
		this.Quote = '"';
		this.reader = new StreamReader(stream, encoding);
		// Starts at -1 so the first row read has index 0.
		this.RowIndex = -1;
	}

	public List<string> ReadRow()
	{
		string line = this.reader.ReadLine();
		// End of stream returns null, while an empty line returns an empty list.
		if (line == null)
		{
			return null;
		}
		int currentRow = this.RowIndex;
		this.RowIndex = currentRow + 1;
		List<string> fields = new List<string>();
		bool atFieldStart = true;
		bool inQuotes = false;
		int fieldStart = 0;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (atFieldStart)
			{
				inQuotes = (c == this.Quote);
				atFieldStart = false;
			}
			else if (inQuotes && c == this.Quote)
			{
				// A doubled quote is skipped as one escaped quote, so it does not end the quoted
				// section.
				if (i + 1 < line.Length && line[i + 1] == this.Quote)
				{
					i++;
				}
				else
				{
					inQuotes = false;
				}
			}
			if (!inQuotes && c == this.Delimiter)
			{
				string field = line.Substring(fieldStart, i - fieldStart);
				fields.Add(field);
				atFieldStart = true;
				fieldStart = i + 1;
			}
			if (i == line.Length - 1)
			{
				string lastField = line.Substring(fieldStart);
				fields.Add(lastField);
			}
		}
		return fields;
	}

	public void Close()
	{
		this.reader.Close();
	}

	public char Delimiter
	{
		get
		{
			return this.delimiter;
		}
		set
		{
			this.delimiter = value;
		}
	}

	public char Quote
	{
		get
		{
			return this.quote;
		}
		set
		{
			this.quote = value;
		}
	}

	public int RowIndex
	{
		get
		{
			return this.rowIndex;
		}
		private set
		{
			this.rowIndex = value;
		}
	}
}
