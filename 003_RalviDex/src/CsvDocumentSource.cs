/*
 * Reads a delimited text file row by row and turns each row into a BsonDocument according to the
 * column definitions. The defaults are a comma separator, double quote, ASCII encoding, no skipped
 * rows and no columns, so columns must be set before Open. Open checks the settings, opens the
 * file and skips leading rows; ReadDocument then returns one document per row until it returns
 * null.
 */
using System;
using System.IO;
using System.Text;
using MongoDB.Bson;

internal class CsvDocumentSource : DocumentSource
{
	internal CsvDocumentSource(string fileName)
	{
		if (fileName == null)
		{
			throw new ArgumentNullException("fileName");
		}
		this.fileName = fileName;
		this.SetSeparator(',');
		this.SetQuoteCharacter('"');
		this.SetEncoding(Encoding.ASCII);
		this.SetSkipRows(0);
		this.SetColumns(new ColumnDefinition[0]);
	}

	internal override void Open()
	{
		// Settings are checked here rather than in the setters, so they can be set in any order
		// before Open.
		if (this.GetSkipRows() < 0)
		{
			throw new CopyException("SkipRows should be equal or greater than zero.");
		}
		if (this.GetColumns() == null || this.GetColumns().Length == 0)
		{
			throw new CopyException("Columns should be defined.");
		}
		this.fileStream = new FileStream(this.fileName, FileMode.Open, FileAccess.Read);
		this.reader = new CsvReader(this.fileStream, this.GetEncoding())
		{
			QuoteCharacter = this.GetQuoteCharacter(),
			FieldSeparator = this.GetSeparator()
		};
		this.lineNumber = 0;
		int num = this.GetSkipRows();
		// Skipping stops early at end of file, and skipped rows advance lineNumber so error
		// messages count from the file start.
		while (num != 0 && this.reader.ReadFields() != null)
		{
			num--;
			this.lineNumber++;
		}
	}

	internal override BsonDocument ReadDocument()
	{
		System.Collections.Generic.List<string> list = this.reader.ReadFields();
		if (list == null)
		{
			return null;
		}
		this.lineNumber++;
		// Each row must have exactly one field per defined column, including columns that are not
		// converted.
		if (list.Count != this.GetColumns().Length)
		{
			throw new CopyException(string.Format("Line number {0} has {1} values but {2} values are expected.", this.lineNumber, list.Count, this.GetColumns().Length));
		}
		BsonDocument bsonDocument = new BsonDocument();
		for (int i = 0; i < list.Count; i++)
		{
			if (this.GetColumns()[i].ConvertValue)
			{
				string text = TextUtil.Unquote(list[i], this.GetQuoteCharacter());
				BsonValue bsonValue;
				try
				{
					// Text equal to "null" in any letter case becomes BsonNull. If parsing throws
					// FormatException, the value is kept as a string; for example, "abc" in an
					// integer column is stored as "abc".
					bsonValue = (CsvDocumentSource.IsNullLiteral(text) ? BsonNull.Value : BsonConverter.ParseValue(text, this.GetColumns()[i].DataType));
				}
				catch (FormatException)
				{
					bsonValue = BsonConverter.ParseValue(text, BsonDataType.String);
				}
				bsonDocument.Add(new BsonElement(this.GetColumns()[i].Name, bsonValue));
			}
		}
		return bsonDocument;
	}

	internal override void Close()
	{
		if (this.reader != null)
		{
			this.reader.Close();
		}
		this.reader = null;
	}

	private static bool IsNullLiteral(string value)
	{
		// Checking the length first avoids lowercasing strings that cannot match.
		return value.Length == 4 && value.ToLower() == "null";
	}

	internal Encoding GetEncoding()
	{
		return this.encoding;
	}

	internal void SetEncoding(Encoding encoding)
	{
		this.encoding = encoding;
	}

	internal char GetSeparator()
	{
		return this.separator;
	}

	internal void SetSeparator(char separator)
	{
		this.separator = separator;
	}

	internal char GetQuoteCharacter()
	{
		return this.quoteCharacter;
	}

	internal void SetQuoteCharacter(char quoteCharacter)
	{
		this.quoteCharacter = quoteCharacter;
	}

	internal int GetSkipRows()
	{
		return this.skipRows;
	}

	internal void SetSkipRows(int skipRows)
	{
		this.skipRows = skipRows;
	}

	internal ColumnDefinition[] GetColumns()
	{
		return this.columns;
	}

	internal void SetColumns(ColumnDefinition[] columns)
	{
		this.columns = columns;
	}

	private Encoding encoding;

	private char separator;

	private char quoteCharacter;

	private int skipRows;

	private ColumnDefinition[] columns;

	private readonly string fileName;

	private FileStream fileStream;

	private CsvReader reader;

	private int lineNumber;
}
