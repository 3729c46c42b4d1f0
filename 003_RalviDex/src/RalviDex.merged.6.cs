/*
 * Turns BSON documents into CSV, JSON and Excel files, supplies display labels for BSON types,
 * binary subtypes and UUID encodings, and pulls one top-level JSON object out of a string by
 * matching braces. DocumentExporterBase.Export drives every exporter: it calls OnOpen once, then
 * OnWriteDocument for each document, then OnClose in a finally block, and a cancel handler or Stop
 * can end the loop early. FileExporterBase opens the text stream that CsvWriter and
 * JsonFileExporter write to, while ExcelExporter builds a worksheet in its own package. CSV and
 * Excel cells are found by splitting each configured field on '.' and walking through nested
 * documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MongoDB.Bson;
using OfficeOpenXml;

public class BsonTypeNames
{
	/// <summary>
	/// Filled once by the static constructor and returned by BinarySubTypeNames, so every caller
	/// gets this same list instance.
	/// </summary>
	private static readonly List<string> binarySubTypeNames;

	/// <summary>
	/// Maps each BsonType to a display label; EndOfDocument is shown as "Unknown", and any value
	/// not listed here throws ArgumentOutOfRangeException.
	/// </summary>
	public static string GetBsonTypeName(BsonType bsonType)
	{
		switch (bsonType)
		{
		case BsonType.MinKey:
			return "MinKey";
		case BsonType.MaxKey:
			return "MaxKey";
		case BsonType.EndOfDocument:
			return "Unknown";
		case BsonType.Double:
			return "Double";
		case BsonType.String:
			return "String";
		case BsonType.Document:
			return "Document";
		case BsonType.Array:
			return "Array";
		case BsonType.Binary:
			return "Binary";
		case BsonType.Undefined:
			return "Undefined";
		case BsonType.ObjectId:
			return "ObjectId";
		case BsonType.Boolean:
			return "Boolean";
		case BsonType.DateTime:
			return "DateTime";
		case BsonType.Null:
			return "Null";
		case BsonType.RegularExpression:
			return "Regular Expression";
		case BsonType.JavaScript:
			return "Java Script";
		case BsonType.Symbol:
			return "Symbol";
		case BsonType.JavaScriptWithScope:
			return "Java Script with Scope";
		case BsonType.Int32:
			return "Int32";
		case BsonType.Timestamp:
			return "Timestamp";
		case BsonType.Int64:
			return "Int64";
		case BsonType.Decimal128:
			return "Decimal128";
		default:
			throw new ArgumentOutOfRangeException("bsonType");
		}
	}

	/// <summary>
	/// Each label embeds the subtype byte; subtypes not listed fall to "Binary (Unknown)" instead
	/// of throwing.
	/// </summary>
	public static string GetBinarySubTypeName(BsonBinarySubType subType)
	{
		switch (subType)
		{
		case BsonBinarySubType.UserDefined:
			return "Binary (0x80 User-defined)";
		case BsonBinarySubType.Binary:
			return "Binary (0x00 Default)";
		case BsonBinarySubType.Function:
			return "Binary (0x01 Function)";
		case BsonBinarySubType.OldBinary:
			return "Binary (0x02 Legacy)";
		case BsonBinarySubType.UuidLegacy:
			return "Binary (0x03 UUID Legacy)";
		case BsonBinarySubType.UuidStandard:
			return "Binary (0x04 UUID)";
		case BsonBinarySubType.MD5:
			return "Binary (0x05 MD5)";
		default:
			return "Binary (Unknown)";
		}
	}

	/// <summary>
	/// Reverse of GetBinarySubTypeName, comparing name with each label in turn. A name matching
	/// none of them, such as "Binary (Unknown)" or null, comes back as Binary.
	/// </summary>
	public static BsonBinarySubType ParseBinarySubType(string name)
	{
		if (name == GetBinarySubTypeName(BsonBinarySubType.Binary))
		{
			return BsonBinarySubType.Binary;
		}
		if (name == GetBinarySubTypeName(BsonBinarySubType.Function))
		{
			return BsonBinarySubType.Function;
		}
		if (name == GetBinarySubTypeName(BsonBinarySubType.OldBinary))
		{
			return BsonBinarySubType.OldBinary;
		}
		if (name == GetBinarySubTypeName(BsonBinarySubType.UuidLegacy))
		{
			return BsonBinarySubType.UuidLegacy;
		}
		if (name == GetBinarySubTypeName(BsonBinarySubType.UuidStandard))
		{
			return BsonBinarySubType.UuidStandard;
		}
		if (name == GetBinarySubTypeName(BsonBinarySubType.MD5))
		{
			return BsonBinarySubType.MD5;
		}
		if (name == GetBinarySubTypeName(BsonBinarySubType.UserDefined))
		{
			return BsonBinarySubType.UserDefined;
		}
		return BsonBinarySubType.Binary;
	}

	public static IEnumerable<string> BinarySubTypeNames()
	{
		return binarySubTypeNames;
	}

	/// <summary>
	/// The list order is the order callers see; UserDefined is last here although it is first in
	/// the switch above.
	/// </summary>
	static BsonTypeNames()
	{
		binarySubTypeNames = new List<string>
		{
			GetBinarySubTypeName(BsonBinarySubType.Binary),
			GetBinarySubTypeName(BsonBinarySubType.Function),
			GetBinarySubTypeName(BsonBinarySubType.OldBinary),
			GetBinarySubTypeName(BsonBinarySubType.UuidLegacy),
			GetBinarySubTypeName(BsonBinarySubType.UuidStandard),
			GetBinarySubTypeName(BsonBinarySubType.MD5),
			GetBinarySubTypeName(BsonBinarySubType.UserDefined)
		};
	}
}
public static class UuidEncodingNames
{
	/// <summary>
	/// Only four representations have labels; any other value throws ArgumentOutOfRangeException.
	/// </summary>
	public static string GetUuidEncodingName(UuidRepresentation uuidEncoding)
	{
		switch (uuidEncoding)
		{
		case UuidRepresentation.const_0:
			return "Show as is";
		case UuidRepresentation.const_1:
			return ".Net encoding";
		case UuidRepresentation.const_2:
			return "Java encoding";
		case UuidRepresentation.const_3:
			return "Python encoding";
		default:
			throw new ArgumentOutOfRangeException("uuidEncoding");
		}
	}

	/// <summary>
	/// Same label-by-label lookup as ParseBinarySubType; an unmatched name falls back to const_0,
	/// whose label is "Show as is".
	/// </summary>
	public static UuidRepresentation ParseUuidEncoding(string name)
	{
		if (name == GetUuidEncodingName(UuidRepresentation.const_0))
		{
			return UuidRepresentation.const_0;
		}
		if (name == GetUuidEncodingName(UuidRepresentation.const_1))
		{
			return UuidRepresentation.const_1;
		}
		if (name == GetUuidEncodingName(UuidRepresentation.const_2))
		{
			return UuidRepresentation.const_2;
		}
		if (name == GetUuidEncodingName(UuidRepresentation.const_3))
		{
			return UuidRepresentation.const_3;
		}
		return UuidRepresentation.const_0;
	}
}
internal class IdentifierToken2 : Token
{
	public IdentifierToken2(string value)
		: base(value)
	{
	}
}
internal class IdentifierRule : TokenRule
{
	/// <summary>
	/// \w already covers letters, digits and '_', so the pattern matches runs of word characters
	/// and '$'; "a_1$b" becomes one token.
	/// </summary>
	public IdentifierRule()
		: base("(\\w|_|\\$|\\d)+", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new IdentifierToken2(match.Value);
	}
}
public class JsonObjectExtractor
{
	/// <summary>
	/// tokens and position form a cursor shared by MoveNext and CurrentToken; Tokenize resets both,
	/// so each ExtractObject call starts fresh, but one instance cannot serve two calls at once.
	/// </summary>
	private Token[] tokens;

	private int position;

	/// <summary>
	/// Skips whitespace and newline tokens, requires the first other token to be '{', and returns
	/// the text from it to its matching '}'. Any other token before the brace or after the match
	/// throws UnexpectedTokenException.
	/// </summary>
	public string ExtractObject(string json)
	{
		Tokenize(json);
		// num is the brace depth; it stays -1 until the opening brace is seen.
		int num = -1;
		Token @class = null;
		Token class2 = null;
		while (MoveNext())
		{
			if (CurrentToken() is WhitespaceToken || CurrentToken() is NewlineToken)
			{
				continue;
			}
			if (@class == null)
			{
				if (!(CurrentToken() is OpenBraceToken))
				{
					throw new UnexpectedTokenException(CurrentToken());
				}
				@class = CurrentToken();
				num = 1;
			}
			else if (CurrentToken() is OpenBraceToken)
			{
				// For "{ {x} }" the depth goes 1, 2, 1, 0, and the loop stops at 0 with the outer
				// closing brace recorded.
				num++;
			}
			else if (CurrentToken() is CloseBraceToken)
			{
				num--;
				if (num == 0)
				{
					class2 = CurrentToken();
				}
			}
			if (num == 0)
			{
				break;
			}
		}
		// Only whitespace and newlines may follow the match; a second object or a stray identifier
		// throws here.
		while (MoveNext())
		{
			if (CurrentToken() is WhitespaceToken || CurrentToken() is NewlineToken)
			{
				continue;
			}
			throw new UnexpectedTokenException(CurrentToken());
		}
		// Input with no tokens other than whitespace never sets the opening brace and gives
		// MalformedJsonException; running out of tokens while the depth is still above 0 leaves
		// class2 null.
		if (@class == null)
		{
			throw new MalformedJsonException();
		}
		if (class2 == null)
		{
			throw new UnclosedJsonException();
		}
		// Taking Position.Position as the token's offset in json, an opening brace at 2 and a
		// closing brace at 10 whose Prefix() has length 1 give Substring(2, 9). Both braces are
		// kept and nothing outside them is.
		return json.Substring(@class.Position.Position, class2.Position.Position - @class.Position.Position + class2.Text.Length);
	}

	private void Tokenize(string json)
	{
		// Besides braces, tokens of these kinds only leave the depth unchanged once the opening
		// brace is seen; before it they throw.
		Tokenizer @class = new Tokenizer(new TokenConstructor[6]
		{
			new DoubleQuotedStringTokenRule(),
			new NumberTokenRule(),
			new IdentifierRule(),
			new OpenBraceTokenRule(),
			new CloseBraceTokenRule(),
			new BlockCommentTokenRule()
		});
		// Starting at -1 makes the first MoveNext land on index 0.
		position = -1;
		tokens = @class.Tokenize(json, false);
	}

	private bool MoveNext()
	{
		position++;
		return position < tokens.Length;
	}

	private Token CurrentToken()
	{
		if (position >= tokens.Length)
		{
			return null;
		}
		return tokens[position];
	}
}
public class UnexpectedTokenException : Exception
{
	public UnexpectedTokenException(Token token)
		: base(string.Format("Unexpected token '{0}' at {1}.", token.Text, token.Position))
	{
	}
}
public class MalformedJsonException : Exception
{
	public MalformedJsonException()
		: base("Malformed JSON. '{' character is expected.")
	{
	}
}
public class UnclosedJsonException : Exception
{
	public UnclosedJsonException()
		: base("Unclosed JSON. '}' character is expected.")
	{
	}
}
public class CsvWriter : FileExporterBase
{
	private string delimiter;

	private string newLine;

	private bool writeHeader;

	private string[] fields;

	private bool quoteStrings;

	private bool unwrapArrays;

	private bool flattenDocuments;

	private Encoding encoding;

	/// <summary>
	/// Built in OnOpen; OnWriteDocument relies on OnOpen having run first.
	/// </summary>
	private BsonConverter converter;

	public string GetDelimiter()
	{
		return delimiter;
	}

	public void SetDelimiter(string value)
	{
		delimiter = value;
	}

	public string GetNewLine()
	{
		return newLine;
	}

	public void SetNewLine(string value)
	{
		newLine = value;
	}

	public bool GetWriteHeader()
	{
		return writeHeader;
	}

	public void SetWriteHeader(bool value)
	{
		writeHeader = value;
	}

	public string[] GetFields()
	{
		return fields;
	}

	public void SetFields(string[] value)
	{
		fields = value;
	}

	public bool GetQuoteStrings()
	{
		return quoteStrings;
	}

	public void SetQuoteStrings(bool value)
	{
		quoteStrings = value;
	}

	public bool GetUnwrapArrays()
	{
		return unwrapArrays;
	}

	public void SetUnwrapArrays(bool value)
	{
		unwrapArrays = value;
	}

	public bool GetFlattenDocuments()
	{
		return flattenDocuments;
	}

	public void SetFlattenDocuments(bool value)
	{
		flattenDocuments = value;
	}

	/// <summary>
	/// Defaults are UTF-8, comma, CRLF and an empty field list; the bool options start false.
	/// </summary>
	public CsvWriter(string fileName)
		: base(fileName)
	{
		encoding = Encoding.UTF8;
		SetDelimiter(",");
		SetNewLine("\r\n");
		SetFields(new string[0]);
	}

	/// <summary>
	/// base.OnOpen creates the writer first, so WriteHeader has somewhere to write. An empty field
	/// list is rejected because no row could hold a value.
	/// </summary>
	protected override void OnOpen()
	{
		base.OnOpen();
		if (GetFields().Length == 0)
		{
			throw new Exception("Exported fields cannot be empty.");
		}
		converter = new BsonConverter(GetUuidEncoding(), GetLayout());
		converter.SetIndent(false);
		converter.SetObjectIdAsJson(GetQuoteStrings());
		converter.SetIsoDateFormat(GetUnwrapArrays());
		converter.SetTimestampAsJson(GetFlattenDocuments());
		if (GetWriteHeader())
		{
			WriteHeader();
		}
	}

	/// <summary>
	/// Writes one line per document, with fields in configured order and a delimiter between each
	/// pair; a missing field leaves its slot empty. For fields {"a","b.c"} and document {a:1}, the
	/// line is a's formatted value, the delimiter, then CRLF.
	/// </summary>
	protected override void OnWriteDocument(BsonDocument document)
	{
		List<string[]> list = (from field in GetFields()
			select field.Split('.')).ToList();
		// flag stays true only if nothing was written. With one field and no value, no line is
		// written at all; with two or more fields the delimiters alone clear it, so a document
		// lacking every field still yields ",\r\n" for two fields.
		bool flag = true;
		for (int i = 0; i < list.Count; i++)
		{
			BsonValue value;
			if (TryGetFieldValue(document, list[i], out value))
			{
				GetWriter().Write(converter.FormatValueWithQuotes(value, true));
				flag = false;
			}
			if (i != GetFields().Length - 1)
			{
				GetWriter().Write(GetDelimiter());
				flag = false;
			}
		}
		if (!flag)
		{
			GetWriter().Write(GetNewLine());
		}
	}

	/// <summary>
	/// A one-part path is a plain top-level lookup; longer paths descend one document per segment.
	/// </summary>
	private static bool TryGetFieldValue(BsonDocument document, string[] path, out BsonValue value)
	{
		switch (path.Length)
		{
		case 0:
			throw new Exception("Field is empty.");
		case 1:
			return document.TryGetValue(path[0], out value);
		default:
			{
				value = null;
				BsonDocument bsonDocument = document;
				foreach (string name in path)
				{
					if (!(bsonDocument != null) || !bsonDocument.TryGetValue(name, out value))
					{
						return false;
					}
					// A non-document value sets bsonDocument to null, so the next segment fails.
					// Path a.b gives false on {a:3} and 5 on {a:{b:5}}; the last segment's value
					// may be of any type.
					bsonDocument = ((!value.IsBsonDocument) ? null : value.AsBsonDocument);
				}
				return true;
			}
		}
	}

	/// <summary>
	/// Field names are written as given, with no quoting, e.g. "a,b.c\r\n".
	/// </summary>
	private void WriteHeader()
	{
		for (int i = 0; i < GetFields().Length; i++)
		{
			GetWriter().Write(GetFields()[i]);
			if (i != GetFields().Length - 1)
			{
				GetWriter().Write(GetDelimiter());
			}
		}
		GetWriter().Write(GetNewLine());
	}

	/// <summary>
	/// base.OnOpen calls GetEncoding virtually, so the StreamWriter uses this field, which defaults
	/// to UTF-8, instead of the base one.
	/// </summary>
	public override Encoding GetEncoding()
	{
		return encoding;
	}

	public override void SetEncoding(Encoding value)
	{
		encoding = value;
	}
}
public abstract class FileExporterBase : DocumentExporterBase
{
	private Encoding encoding;

	private bool overwriteExisting;

	private DateTimeFormat layout;

	private UuidRepresentation uuidEncoding;

	private readonly string fileName;

	private FileStream fileStream;

	private StreamWriter streamWriter;

	public virtual Encoding GetEncoding()
	{
		return encoding;
	}

	public virtual void SetEncoding(Encoding value)
	{
		encoding = value;
	}

	public bool GetOverwriteExisting()
	{
		return overwriteExisting;
	}

	public void SetOverwriteExisting(bool value)
	{
		overwriteExisting = value;
	}

	public DateTimeFormat GetLayout()
	{
		return layout;
	}

	public void SetLayout(DateTimeFormat value)
	{
		layout = value;
	}

	public UuidRepresentation GetUuidEncoding()
	{
		return uuidEncoding;
	}

	public void SetUuidEncoding(UuidRepresentation value)
	{
		uuidEncoding = value;
	}

	protected StreamWriter GetWriter()
	{
		return streamWriter;
	}

	protected FileExporterBase(string fileName)
	{
		if (fileName == null)
		{
			throw new ArgumentNullException("fileName");
		}
		this.fileName = fileName;
		SetUuidEncoding(UuidRepresentation.const_0);
		SetLayout(DateTimeFormat.const_0);
	}

	/// <summary>
	/// FileMode.CreateNew throws IOException if the file exists, so an existing file is replaced
	/// only when overwriteExisting is set and the delete succeeds.
	/// </summary>
	protected override void OnOpen()
	{
		if (GetOverwriteExisting() && File.Exists(fileName))
		{
			File.Delete(fileName);
		}
		fileStream = new FileStream(fileName, FileMode.CreateNew);
		streamWriter = new StreamWriter(fileStream, GetEncoding());
	}

	/// <summary>
	/// Null checks cover a close when the stream or writer was never created; Flush pushes buffered
	/// text before Close.
	/// </summary>
	protected override void OnClose()
	{
		if (streamWriter != null)
		{
			streamWriter.Flush();
			streamWriter.Close();
		}
		fileStream?.Close();
	}
}
public abstract class DocumentExporterBase
{
	private DocumentFilterHandler cancelHandler;

	/// <summary>
	/// volatile so a Stop call from another thread is seen by the export loop at its next check.
	/// </summary>
	private volatile bool stopRequested;

	/// <summary>
	/// Incremented after OnWriteDocument returns, so inside that call it counts only earlier
	/// documents: 0 for the first.
	/// </summary>
	private int exportedCount;

	protected int GetExportedCount()
	{
		return exportedCount;
	}

	protected abstract void OnOpen();

	protected abstract void OnClose();

	protected abstract void OnWriteDocument(BsonDocument document);

	/// <summary>
	/// OnOpen runs before the try, so OnClose is guaranteed only once OnOpen has returned. Counters
	/// are reset, so one exporter can run Export again.
	/// </summary>
	public void Export(IEnumerable<BsonDocument> documents)
	{
		exportedCount = 0;
		stopRequested = false;
		OnOpen();
		try
		{
			using (IEnumerator<BsonDocument> enumerator = documents.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					BsonDocument current = enumerator.Current;
					OnWriteDocument(current);
					exportedCount++;
					// The document that triggered cancellation is already written and counted.
					// With several handlers combined, the out value comes from the last one
					// invoked.
					if (cancelHandler != null)
					{
						bool cancel;
						cancelHandler(current, out cancel);
						if (cancel)
						{
							stopRequested = true;
						}
					}
					// Stop takes effect only between documents; the current one always finishes.
					if (stopRequested)
					{
						break;
					}
				}
			}
		}
		finally
		{
			OnClose();
		}
	}

	public void Stop()
	{
		stopRequested = true;
	}

	/// <summary>
	/// Reads the field, builds the combined delegate and swaps it in only if the field is
	/// unchanged; otherwise it retries with the newly seen value, so concurrent adds are not lost.
	/// </summary>
	internal void AddHandler(DocumentFilterHandler handler)
	{
		DocumentFilterHandler gDelegate = cancelHandler;
		DocumentFilterHandler gDelegate2;
		do
		{
			gDelegate2 = gDelegate;
			DocumentFilterHandler value = (DocumentFilterHandler)Delegate.Combine(gDelegate2, handler);
			gDelegate = Interlocked.CompareExchange(ref cancelHandler, value, gDelegate2);
		}
		while (gDelegate != (object)gDelegate2);
	}

	/// <summary>
	/// Same retry loop as AddHandler; removing a handler that was never added leaves the delegate
	/// as it was.
	/// </summary>
	internal void RemoveHandler(DocumentFilterHandler handler)
	{
		DocumentFilterHandler gDelegate = cancelHandler;
		DocumentFilterHandler gDelegate2;
		do
		{
			gDelegate2 = gDelegate;
			DocumentFilterHandler value = (DocumentFilterHandler)Delegate.Remove(gDelegate2, handler);
			gDelegate = Interlocked.CompareExchange(ref cancelHandler, value, gDelegate2);
		}
		while (gDelegate != (object)gDelegate2);
	}
}
public class JsonFileExporter : FileExporterBase
{
	private bool indented;

	private bool showExtendedTypes;

	private bool wrapInArray;

	private BsonConverter converter;

	public bool GetIndented()
	{
		return indented;
	}

	public void SetIndented(bool value)
	{
		indented = value;
	}

	public bool GetShowExtendedTypes()
	{
		return showExtendedTypes;
	}

	public void SetShowExtendedTypes(bool value)
	{
		showExtendedTypes = value;
	}

	public bool GetWrapInArray()
	{
		return wrapInArray;
	}

	public void SetWrapInArray(bool value)
	{
		wrapInArray = value;
	}

	public JsonFileExporter(string fileName)
		: base(fileName)
	{
		SetIndented(true);
		SetShowExtendedTypes(false);
		SetWrapInArray(false);
	}

	/// <summary>
	/// base.OnOpen must run first because "[" goes through the writer it creates.
	/// </summary>
	protected override void OnOpen()
	{
		base.OnOpen();
		JsonFileExporter gClass = this;
		BsonConverter gClass2 = new BsonConverter(GetUuidEncoding(), GetLayout());
		gClass2.SetIndent(GetIndented());
		gClass2.SetShellMode(GetShowExtendedTypes());
		gClass.converter = gClass2;
		// With two documents the output is "[", the first document and CRLF, then ",", the second
		// and CRLF, then "]".
		if (GetWrapInArray())
		{
			GetWriter().Write("[");
		}
	}

	/// <summary>
	/// "]" must be written before base.OnClose flushes and closes the writer; after that it could
	/// not be written.
	/// </summary>
	protected override void OnClose()
	{
		if (GetWrapInArray())
		{
			GetWriter().Write("]");
		}
		base.OnClose();
	}

	protected override void OnWriteDocument(BsonDocument document)
	{
		// Each document is followed by CRLF, and when the output is wrapped in an array every
		// document after the first is preceded by a comma.
		string value = ((GetWrapInArray() && GetExportedCount() > 0) ? "," : "");
		GetWriter().Write(value + converter.ToJson(document) + "\r\n");
	}
}
/// <summary>
/// Does not derive from FileExporterBase, so it keeps its own file name, overwrite flag and
/// converter settings and writes through an ExcelPackage.
/// </summary>
public class ExcelExporter : DocumentExporterBase
{
	private bool overwriteFile;

	private bool includeHeader;

	private string[] columnNames;

	private string worksheetName;

	private DateTimeFormat exportLayout;

	private UuidRepresentation uuidFormat;

	private readonly string fileName;

	/// <summary>
	/// Zero-based count of rows already used; worksheet cells are addressed from 1, hence rowIndex
	/// + 1.
	/// </summary>
	private int rowIndex;

	private BsonConverter converter;

	private ExcelPackage excelPackage;

	private ExcelWorksheet excelWorksheet;

	public bool GetOverwriteFile()
	{
		return overwriteFile;
	}

	public void SetOverwriteFile(bool value)
	{
		overwriteFile = value;
	}

	public bool GetIncludeHeader()
	{
		return includeHeader;
	}

	public void SetIncludeHeader(bool value)
	{
		includeHeader = value;
	}

	public string[] GetColumnNames()
	{
		return columnNames;
	}

	public void SetColumnNames(string[] value)
	{
		columnNames = value;
	}

	public string GetWorksheetName()
	{
		return worksheetName;
	}

	public void SetWorksheetName(string value)
	{
		worksheetName = value;
	}

	public DateTimeFormat GetExportLayout()
	{
		return exportLayout;
	}

	public void SetExportLayout(DateTimeFormat value)
	{
		exportLayout = value;
	}

	public UuidRepresentation GetExcelUuidFormat()
	{
		return uuidFormat;
	}

	public void SetExcelUuidFormat(UuidRepresentation value)
	{
		uuidFormat = value;
	}

	public ExcelExporter(string fileName)
	{
		if (fileName == null)
		{
			throw new ArgumentNullException("fileName");
		}
		this.fileName = fileName;
		SetIncludeHeader(true);
		SetColumnNames(new string[0]);
		SetWorksheetName("Sheet1");
		SetExcelUuidFormat(UuidRepresentation.const_0);
		SetExportLayout(DateTimeFormat.const_0);
	}

	protected override void OnOpen()
	{
		if (GetOverwriteFile() && File.Exists(fileName))
		{
			File.Delete(fileName);
		}
		converter = new BsonConverter(GetExcelUuidFormat(), GetExportLayout());
		converter.SetIndent(true);
		FileInfo newFile = new FileInfo(fileName);
		excelPackage = new ExcelPackage(newFile);
		excelWorksheet = excelPackage.Workbook.Worksheets.Add(GetWorksheetName());
		// Reset so the header, or the first document, lands in row 1.
		rowIndex = 0;
		if (GetIncludeHeader())
		{
			WriteHeader();
		}
	}

	protected override void OnClose()
	{
		// Rows are held in the package and reach the file only when it is saved here at close.
		excelPackage?.Save();
	}

	/// <summary>
	/// Column i goes to sheet column i + 1, and a missing value leaves its cell blank. The row
	/// advances only if some value was set, so a document with none of the columns leaves no empty
	/// row and the next document reuses it.
	/// </summary>
	protected override void OnWriteDocument(BsonDocument document)
	{
		bool flag = true;
		List<string[]> list = (from column in GetColumnNames()
			select column.Split('.')).ToList();
		for (int i = 0; i < list.Count; i++)
		{
			BsonValue value;
			if (TryGetFieldValue(document, list[i], out value))
			{
				excelWorksheet.Cells[rowIndex + 1, i + 1].Value = converter.FormatValueWithQuotes(value, false);
				flag = false;
			}
		}
		if (!flag)
		{
			rowIndex++;
		}
	}

	/// <summary>
	/// The header fills row 1 and sets rowIndex to 1, so the first document goes in row 2.
	/// </summary>
	private void WriteHeader()
	{
		for (int i = 0; i < GetColumnNames().Length; i++)
		{
			excelWorksheet.Cells[rowIndex + 1, i + 1].Value = GetColumnNames()[i];
		}
		rowIndex++;
	}

	/// <summary>
	/// Same path walk as CsvWriter.TryGetFieldValue: a non-document on the way makes the lookup
	/// fail.
	/// </summary>
	private static bool TryGetFieldValue(BsonDocument document, string[] path, out BsonValue value)
	{
		switch (path.Length)
		{
		case 0:
			throw new Exception("Field is empty.");
		case 1:
			return document.TryGetValue(path[0], out value);
		default:
			{
				value = null;
				BsonDocument bsonDocument = document;
				foreach (string name in path)
				{
					if (!(bsonDocument != null) || !bsonDocument.TryGetValue(name, out value))
					{
						return false;
					}
					bsonDocument = ((!value.IsBsonDocument) ? null : value.AsBsonDocument);
				}
				return true;
			}
		}
	}
}
