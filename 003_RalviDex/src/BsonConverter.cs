/*
 * Converts between BSON values and text or table forms for display and editing. FormatValue turns
 * one value into display text using the instance settings: the JSON writer settings, the UUID
 * representation, the date format and three toggles. CreateDataRow and AppendDocument use those
 * settings to build string-only DataTable rows and numbered JSON listings. ToNativeValue and
 * CreateBsonValue work as a pair, because the CLR shapes the first returns are the shapes the
 * second accepts. Most static Parse methods read one value from text with a JsonReader and rethrow
 * reader failures as FormatException, and ParseValue picks among them by BsonDataType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Serializers;

public partial class BsonConverter
{
	/// <summary>
	/// Mutable toggle read by FormatValue: when false, ObjectIds are shown as plain ToString text
	/// instead of writer output.
	/// </summary>
	private bool objectIdAsJson;

	/// <summary>
	/// When true, FormatDateTime wraps its text in ISODate("...").
	/// </summary>
	private bool isoDateFormat;

	/// <summary>
	/// Controls both FormatValue and FormatValueWithQuotes for timestamps, so the two stay
	/// consistent about quoting.
	/// </summary>
	private bool timestampAsJson;

	/// <summary>
	/// Flags checked bit by bit in CreateDataRow to replace arrays, documents or non-UUID binary
	/// with short placeholders.
	/// </summary>
	private readonly SummaryOptions summaryOptions;

	/// <summary>
	/// Chooses how legacy-subtype UUID binaries are decoded into a Guid in FormatValue.
	/// </summary>
	private readonly UuidRepresentation uuidRepresentation;

	/// <summary>
	/// Kept alongside the writer setting derived from it, because FormatDateTime formats dates
	/// itself rather than through the writer.
	/// </summary>
	private readonly DateTimeFormat dateTimeFormat;

	/// <summary>
	/// Shared by every JSON output of this instance; the setters below change it in place, so later
	/// calls see the new values.
	/// </summary>
	private readonly JsonWriterSettings jsonWriterSettings;

	public bool GetIndent()
	{
		return jsonWriterSettings.Indent;
	}

	public void SetIndent(bool value)
	{
		jsonWriterSettings.Indent = value;
	}

	public bool GetShellMode()
	{
		// Returns true only when the writer is in Strict mode.
		return jsonWriterSettings.OutputMode == JsonOutputMode.Strict;
	}

	public void SetShellMode(bool value)
	{
		// True selects Strict and false selects Shell, matching what GetShellMode reports back.
		jsonWriterSettings.OutputMode = (value ? JsonOutputMode.Strict : JsonOutputMode.Shell);
	}

	public bool GetObjectIdAsJson()
	{
		return objectIdAsJson;
	}

	public void SetObjectIdAsJson(bool value)
	{
		objectIdAsJson = value;
	}

	public bool GetIsoDateFormat()
	{
		return isoDateFormat;
	}

	public void SetIsoDateFormat(bool value)
	{
		isoDateFormat = value;
	}

	public bool GetTimestampAsJson()
	{
		return timestampAsJson;
	}

	public void SetTimestampAsJson(bool value)
	{
		timestampAsJson = value;
	}

	/// <summary>
	/// Uses the zero value of SummaryOptions, CSharpLegacy UUIDs and UTC dates.
	/// </summary>
	public BsonConverter()
		: this(default(SummaryOptions), UuidRepresentation.CSharpLegacy, DateTimeFormat.Utc)
	{
	}

	public BsonConverter(DateTimeFormat dateTimeFormat)
		: this(default(SummaryOptions), UuidRepresentation.CSharpLegacy, dateTimeFormat)
	{
	}

	public BsonConverter(UuidRepresentation uuidRepresentation, DateTimeFormat dateTimeFormat)
		: this(default(SummaryOptions), uuidRepresentation, dateTimeFormat)
	{
	}

	public BsonConverter(SummaryOptions summaryOptions, UuidRepresentation uuidRepresentation, DateTimeFormat dateTimeFormat)
	{
		// Starts with indented Shell output; the setters can change these values after
		// construction.
		jsonWriterSettings = new JsonWriterSettings
		{
			Indent = true,
			OutputMode = JsonOutputMode.Shell,
			GuidRepresentation = GuidRepresentation.Unspecified
		};
		// Maps the requested format to the writer's own date setting; an unknown value throws
		// before any field is assigned.
		switch (dateTimeFormat)
		{
		default:
			throw new ArgumentOutOfRangeException("dateTimeFormat", dateTimeFormat, null);
		case DateTimeFormat.Utc:
			jsonWriterSettings.DateTimeFormat = JsonDateTimeFormat.RoundTripDateTimeString;
			break;
		case DateTimeFormat.Local:
			jsonWriterSettings.DateTimeFormat = JsonDateTimeFormat.RoundTripLocalDateTimeString;
			break;
		case DateTimeFormat.LocalWithOffset:
			jsonWriterSettings.DateTimeFormat = JsonDateTimeFormat.RoundTripDateTimeOffsetString;
			break;
		}
		this.summaryOptions = summaryOptions;
		this.uuidRepresentation = uuidRepresentation;
		this.dateTimeFormat = dateTimeFormat;
	}

	/// <summary>
	/// Produces display text without surrounding quotes; FormatValueWithQuotes adds quotes where
	/// the type needs them. Types not listed, such as Double, Array and Null, fall to the writer's
	/// JSON.
	/// </summary>
	public string FormatValue(BsonValue value)
	{
		switch (value.BsonType)
		{
		default:
			return value.ToJson(jsonWriterSettings);
		case BsonType.String:
			// Strings are returned raw, so the text "a" shows as a and not as "a".
			return value.AsString.ToString(CultureInfo.InvariantCulture);
		case BsonType.Document:
			return ToJson(value.AsBsonDocument);
		case BsonType.Binary:
		{
			BsonBinaryData bsonBinaryData = value.AsBsonBinaryData;
			switch (bsonBinaryData.SubType)
			{
			// Legacy UUID bytes carry no byte order of their own, so the configured representation
			// decides it; the same 16 bytes can give different Guid text under CSharpLegacy and
			// JavaLegacy.
			case BsonBinarySubType.UuidLegacy:
				switch (uuidRepresentation)
				{
				default:
					throw new ArgumentOutOfRangeException();
				case UuidRepresentation.CSharpLegacy:
				{
					Guid guid3 = bsonBinaryData.ToGuid(GuidRepresentation.CSharpLegacy);
					return guid3.ToString();
				}
				case UuidRepresentation.JavaLegacy:
				{
					Guid guid2 = bsonBinaryData.ToGuid(GuidRepresentation.JavaLegacy);
					return guid2.ToString();
				}
				case UuidRepresentation.PythonLegacy:
				{
					Guid guid4 = bsonBinaryData.ToGuid(GuidRepresentation.PythonLegacy);
					return guid4.ToString();
				}
				case UuidRepresentation.Standard:
				{
					Guid guid = bsonBinaryData.ToGuid(GuidRepresentation.Standard);
					return guid.ToString();
				}
				}
			case BsonBinarySubType.UuidStandard:
				return bsonBinaryData.ToGuid(GuidRepresentation.Standard).ToString();
			case BsonBinarySubType.Binary:
			case BsonBinarySubType.Function:
			case BsonBinarySubType.OldBinary:
			case BsonBinarySubType.MD5:
			case BsonBinarySubType.UserDefined:
				// Other binary is shown as hex after a 0x prefix, for example bytes 01 FF give
				// 0x01ff, assuming ToHexString writes lowercase.
				return string.Format("0x{0}", BsonUtils.ToHexString(value.AsBsonBinaryData.Bytes));
			}
			// Any binary subtype not named above, such as encrypted or sensitive data, makes
			// formatting throw.
			throw new ArgumentOutOfRangeException();
		}
		case BsonType.ObjectId:
			if (!GetObjectIdAsJson())
			{
				return value.AsObjectId.ToString();
			}
			return value.ToJson(jsonWriterSettings);
		case BsonType.Boolean:
			return FormatBoolean(value.AsBoolean);
		case BsonType.DateTime:
		{
			BsonDateTime asBsonDateTime = value.AsBsonDateTime;
			// Dates outside the DateTime range cannot be converted, so the raw millisecond count
			// is shown instead, for example -62135596800001.
			if (!asBsonDateTime.IsValidDateTime)
			{
				return FormatInt64(asBsonDateTime.MillisecondsSinceEpoch);
			}
			// The value is converted to UTC first; FormatDateTime then applies the configured zone
			// and ISODate wrapping.
			return FormatDateTime(asBsonDateTime.ToUniversalTime());
		}
		case BsonType.RegularExpression:
			return value.ToJson(jsonWriterSettings);
		case BsonType.JavaScript:
			return ((BsonJavaScript)value).Code;
		case BsonType.Symbol:
			return ((BsonSymbol)value).Name;
		case BsonType.JavaScriptWithScope:
			return ((BsonJavaScriptWithScope)value).Code;
		case BsonType.Timestamp:
			if (!GetTimestampAsJson())
			{
				return value.ToString();
			}
			return value.ToJson(jsonWriterSettings);
		case BsonType.Int32:
		case BsonType.Int64:
			return value.ToJson(jsonWriterSettings);
		case BsonType.Decimal128:
			return FormatDecimal128(value.AsDecimal128);
		}
	}

	/// <summary>
	/// Quotes only text-like types whose FormatValue output would otherwise read as a bare word;
	/// numbers, booleans, documents and ObjectIds stay unquoted.
	/// </summary>
	public string FormatValueWithQuotes(BsonValue value, bool quoteStrings)
	{
		string text = FormatValue(value);
		if (!quoteStrings)
		{
			return text;
		}
		switch (value.BsonType)
		{
		case BsonType.String:
		case BsonType.RegularExpression:
		case BsonType.JavaScript:
		case BsonType.Symbol:
		case BsonType.JavaScriptWithScope:
			text = TextUtil.DoubleQuote(text);
			break;
		case BsonType.Timestamp:
			// A timestamp in JSON form is already a structured literal, so only its plain ToString
			// form gets quotes.
			if (!GetTimestampAsJson())
			{
				text = TextUtil.DoubleQuote(text);
			}
			break;
		}
		return text;
	}

	/// <summary>
	/// Returns long.MinValue as a marker for any non-numeric type. Doubles are truncated toward
	/// zero, so 2.9 gives 2 and -2.9 gives -2.
	/// </summary>
	public static long ToLongValue(BsonValue value)
	{
		switch (value.BsonType)
		{
		case BsonType.Int64:
			return value.AsInt64;
		case BsonType.Int32:
			return value.AsInt32;
		case BsonType.Double:
			return (long)value.AsDouble;
		default:
			return long.MinValue;
		}
	}

	/// <summary>
	/// Unwraps a value into the CLR shape an editor works with; CreateBsonValue accepts these same
	/// shapes back. MinKey, MaxKey and Null all give null, so the kind cannot be recovered from the
	/// result alone.
	/// </summary>
	public object ToNativeValue(BsonValue value)
	{
		switch (value.BsonType)
		{
		case BsonType.MaxKey:
		case BsonType.MinKey:
			return null;
		case BsonType.EndOfDocument:
			return string.Empty;
		case BsonType.Double:
			return value.AsDouble;
		case BsonType.String:
			return value.AsString;
		case BsonType.Document:
			return value.AsBsonDocument;
		case BsonType.Array:
			return value.AsBsonArray;
		case BsonType.Binary:
			// Binary is returned as the BsonValue itself, which CreateBsonValue casts back to
			// BsonBinaryData.
			return value;
		case BsonType.Undefined:
			return value.AsBsonUndefined;
		case BsonType.ObjectId:
			// ObjectId becomes its hex string, which CreateBsonValue parses back with new
			// ObjectId(string).
			return value.ToString();
		case BsonType.Boolean:
			return value.AsBoolean;
		case BsonType.DateTime:
		{
			BsonDateTime bsonDateTime = (BsonDateTime)value;
			// Gives a long for out-of-range dates and a UTC DateTime otherwise; CreateBsonValue
			// accepts either.
			if (!bsonDateTime.IsValidDateTime)
			{
				return bsonDateTime.MillisecondsSinceEpoch;
			}
			return bsonDateTime.ToUniversalTime();
		}
		case BsonType.Null:
			return null;
		case BsonType.RegularExpression:
			return value.ToJson(jsonWriterSettings);
		case BsonType.JavaScript:
			return ((BsonJavaScript)value).Code;
		case BsonType.Symbol:
			return ((BsonSymbol)value).Name;
		case BsonType.JavaScriptWithScope:
		{
			BsonJavaScriptWithScope bsonJavaScriptWithScope = (BsonJavaScriptWithScope)value;
			// Two elements, code first and the scope as JSON second; CreateBsonValue reads them
			// back by those indexes.
			return new string[2]
			{
				bsonJavaScriptWithScope.Code,
				bsonJavaScriptWithScope.Scope.ToJson(jsonWriterSettings)
			};
		}
		case BsonType.Int32:
			return value.AsInt32;
		case BsonType.Timestamp:
			// The timestamp's 64-bit raw value, which CreateBsonValue passes back to the
			// BsonTimestamp(long) constructor.
			return value.AsBsonTimestamp.Value;
		case BsonType.Int64:
			return value.AsInt64;
		case BsonType.Decimal128:
			return value.AsDecimal128;
		default:
			throw new ArgumentOutOfRangeException();
		}
	}

	/// <summary>
	/// Builds a BSON value from a CLR object of the shape ToNativeValue produces. A value of the
	/// wrong CLR type fails with InvalidCastException from the cast, and a missing array element or
	/// bad JSON fails in the JavaScriptWithScope branch.
	/// </summary>
	public static BsonValue CreateBsonValue(BsonDataType dataType, object value)
	{
		switch (dataType)
		{
		default:
			throw new ArgumentOutOfRangeException("dataType");
		case BsonDataType.Double:
			return new BsonDouble((double)value);
		case BsonDataType.Decimal128:
			return new BsonDecimal128((Decimal128)value);
		case BsonDataType.String:
			return new BsonString((string)value);
		case BsonDataType.Document:
			// Documents and arrays are cloned, so later edits to the returned value do not change
			// the object passed in.
			return ((BsonDocument)value).Clone();
		case BsonDataType.Array:
			return ((BsonArray)value).Clone();
		case BsonDataType.Binary:
		{
			BsonBinaryData obj = (BsonBinaryData)value;
			return new BsonBinaryData(obj.Bytes, obj.SubType);
		}
		case BsonDataType.ObjectId:
			return new BsonObjectId(new ObjectId((string)value));
		case BsonDataType.Boolean:
			return new BsonBoolean((bool)value);
		case BsonDataType.DateTime:
			// A long is accepted here for dates that ToNativeValue could not express as DateTime.
			if (!(value is DateTime))
			{
				return new BsonDateTime((long)value);
			}
			return new BsonDateTime((DateTime)value);
		case BsonDataType.RegularExpression:
			return new BsonRegularExpression((string)value);
		case BsonDataType.JavaScript:
			return new BsonJavaScript((string)value);
		case BsonDataType.Symbol:
			return BsonSymbol.Create((string)value);
		case BsonDataType.JavaScriptWithScope:
		{
			string[] array = (string[])value;
			return new BsonJavaScriptWithScope(array[0], ParseDocument(array[1]));
		}
		case BsonDataType.Int32:
			return new BsonInt32((int)value);
		case BsonDataType.Timestamp:
			return new BsonTimestamp((long)value);
		case BsonDataType.Int64:
			return new BsonInt64((long)value);
		case BsonDataType.Null:
			return BsonNull.Value;
		case BsonDataType.MinKey:
			return BsonMinKey.Value;
		case BsonDataType.MaxKey:
			return BsonMaxKey.Value;
		case BsonDataType.Undefined:
			return BsonUndefined.Value;
		}
	}

	/// <summary>
	/// BeginLoadData suspends notifications, index upkeep and constraints while rows are added; the
	/// finally block makes sure EndLoadData runs even if a row fails.
	/// </summary>
	public DataTable ToDataTable(IEnumerable<BsonDocument> documents)
	{
		DataTable dataTable = new DataTable();
		dataTable.BeginLoadData();
		try
		{
			AddDataRows(documents, dataTable);
		}
		finally
		{
			dataTable.EndLoadData();
		}
		return dataTable;
	}

	private void AddDataRows(IEnumerable<BsonDocument> documents, DataTable dataTable)
	{
		foreach (BsonDocument item in documents)
		{
			// Null is passed because the caller of ToDataTable does not need to know which columns
			// were created.
			AddDataRow(item, dataTable, null);
		}
	}

	public DataRow AddDataRow(BsonDocument document, DataTable dataTable, IList<DataColumn> addedColumns)
	{
		DataRow dataRow = CreateDataRow(document, dataTable, addedColumns);
		dataTable.Rows.Add(dataRow);
		return dataRow;
	}

	/// <summary>
	/// Builds a row without adding it to the table. Columns are created on demand as string
	/// columns, in the order their names first appear, and any column a document lacks keeps its
	/// default cell value in this row.
	/// </summary>
	public DataRow CreateDataRow(BsonDocument document, DataTable dataTable, IList<DataColumn> addedColumns)
	{
		DataRow dataRow = dataTable.NewRow();
		foreach (BsonElement element in document)
		{
			DataColumn dataColumn = dataTable.Columns[element.Name];
			if (dataColumn == null)
			{
				dataColumn = dataTable.Columns.Add(element.Name, typeof(string));
				// Reports new columns so that callers adding rows later can update views bound to
				// the table.
				addedColumns?.Add(dataColumn);
			}
			string text;
			// Example: with SummarizeArrays set, an array of 3 elements shows as Array[3].
			if (element.Value.BsonType == BsonType.Array && (summaryOptions & SummaryOptions.SummarizeArrays) == SummaryOptions.SummarizeArrays)
			{
				text = string.Format(CultureInfo.InvariantCulture, "Array[{0}]", element.Value.AsBsonArray.Count);
			}
			else if (element.Value.BsonType == BsonType.Document && (summaryOptions & SummaryOptions.SummarizeDocuments) == SummaryOptions.SummarizeDocuments)
			{
				text = "Document";
			}
			else if (element.Value.BsonType == BsonType.Binary && element.Value.AsBsonBinaryData.SubType != BsonBinarySubType.UuidLegacy && element.Value.AsBsonBinaryData.SubType != BsonBinarySubType.UuidStandard && (summaryOptions & SummaryOptions.SummarizeBinary) == SummaryOptions.SummarizeBinary)
			{
				text = "Binary";
			}
			else
			{
				text = FormatValue(element.Value);
			}
			dataRow[dataColumn] = text;
		}
		return dataRow;
	}

	public string ToNumberedJson(IEnumerable<BsonDocument> documents)
	{
		StringBuilder stringBuilder = new StringBuilder();
		AppendDocuments(documents, stringBuilder);
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Numbers start at 1 and go up by one per document in enumeration order.
	/// </summary>
	public void AppendDocuments(IEnumerable<BsonDocument> documents, StringBuilder builder)
	{
		int num = 0;
		foreach (BsonDocument item in documents)
		{
			num++;
			AppendDocument(item, builder, num);
		}
	}

	public void AppendDocument(BsonDocument document, StringBuilder builder, int number)
	{
		// Puts a blank line between documents; if the builder already holds text, the first
		// document also gets one.
		if (builder.Length != 0)
		{
			builder.AppendLine();
		}
		if (number >= 0)
		{
			builder.AppendLine($"/* {number} */");
		}
		builder.AppendLine(document.ToJson(jsonWriterSettings));
	}

	public string ToJson(BsonDocument document)
	{
		return document.ToJson(jsonWriterSettings);
	}

	public static Task<IEnumerable<string>> GetFieldPathsAsync(IEnumerable<BsonDocument> documents, int maxMilliseconds)
	{
		// Runs the same search as GetFieldPaths on a task, so the caller is not blocked while it
		// works.
		return Task<IEnumerable<string>>.Factory.StartNew(() => GetFieldPaths(documents, maxMilliseconds));
	}

	public static IEnumerable<string> GetFieldPaths(IEnumerable<BsonDocument> documents, int maxMilliseconds)
	{
		return CollectFieldPaths(documents, maxMilliseconds, string.Empty);
	}

	/// <summary>
	/// Collects dotted field paths, for example {a:{b:1}, c:2} gives a, a.b and c. The SortedList
	/// removes duplicates across documents and keeps keys in the default string order. It descends
	/// only into embedded documents, not into arrays.
	/// </summary>
	private static IEnumerable<string> CollectFieldPaths(IEnumerable<BsonDocument> documents, int maxMilliseconds, string prefix)
	{
		SortedList<string, string> sortedList = new SortedList<string, string>();
		Stopwatch stopwatch = Stopwatch.StartNew();
		using (IEnumerator<BsonDocument> enumerator = documents.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				foreach (BsonElement current in enumerator.Current)
				{
					string text = (prefix == string.Empty) ? current.Name : (prefix + "." + current.Name);
					sortedList[text] = text;
					if (!current.Value.IsBsonDocument)
					{
						continue;
					}
					// Each recursive call gets a one-document list and its own stopwatch, so a
					// nested document is always fully walked.
					foreach (string item in CollectFieldPaths(new BsonDocument[1]
					{
						current.Value.ToBsonDocument()
					}, maxMilliseconds, text))
					{
						sortedList[item] = item;
					}
				}
				// The time is checked only after a whole document, so at least one document is
				// processed even when maxMilliseconds is 0. Stop and Start keep one running total
				// across all documents.
				stopwatch.Stop();
				if (stopwatch.ElapsedMilliseconds >= maxMilliseconds)
				{
					break;
				}
				stopwatch.Start();
			}
		}
		return sortedList.Keys;
	}

	/// <summary>
	/// Normalises to UTC first; a Local or Unspecified Kind is treated as local time by
	/// ToUniversalTime. The FFF pattern drops trailing zero fractions, so 30.500 seconds prints as
	/// 30.5. K prints Z for UTC and an offset for local values.
	/// </summary>
	public string FormatDateTime(DateTime dateTime)
	{
		DateTime dateTime2 = (dateTime.Kind == DateTimeKind.Utc) ? dateTime : dateTime.ToUniversalTime();
		DateTimeFormat format = dateTimeFormat;
		string dateTimeText;
		switch (format)
		{
		default:
			throw new ArgumentOutOfRangeException();
		case DateTimeFormat.Utc:
			dateTimeText = FormatRoundTrip(dateTime2);
			break;
		case DateTimeFormat.Local:
			dateTimeText = FormatRoundTrip(dateTime2.ToLocalTime());
			break;
		case DateTimeFormat.LocalWithOffset:
		{
			DateTimeOffset dateTimeOffset = new DateTimeOffset(dateTime2);
			// BaseUtcOffset is the zone's standard offset, so the printed offset does not include
			// daylight saving time.
			dateTimeOffset = dateTimeOffset.ToOffset(TimeZoneInfo.Local.BaseUtcOffset);
			dateTimeText = dateTimeOffset.ToString("yyyy-MM-ddTHH:mm:ss.FFFK");
			break;
		}
		}
		if (!GetIsoDateFormat())
		{
			return dateTimeText;
		}
		return $"ISODate({TextUtil.DoubleQuote(dateTimeText)})";
	}

	private static string FormatRoundTrip(DateTime dateTime)
	{
		return dateTime.ToString("yyyy-MM-ddTHH:mm:ss.FFFK");
	}

	/// <summary>
	/// Parses leniently, then writes the document again with this instance's settings; indent
	/// values of zero or less leave the text as the writer produced it.
	/// </summary>
	public string ReformatJson(string json, int indent)
	{
		BsonDocument document = ParseLenientDocument(json);
		string text = ToJson(document);
		if (indent > 0)
		{
			text = TextUtil.Indent(text, indent);
		}
		return text;
	}

	public static bool IsEmptyDocument(string json)
	{
		// Only spaces, CR, LF and tabs are removed, so "{ \n }" counts as empty but a non-breaking
		// space does not.
		string text = json.Replace(" ", "").Replace("\r", "").Replace("\n", "")
			.Replace("\t", "");
		if (!(text == string.Empty))
		{
			return text == "{}";
		}
		return true;
	}

	public static string FormatDouble(double value)
	{
		return value.ToString(CultureInfo.InvariantCulture);
	}

	public static string FormatDecimal128(Decimal128 value)
	{
		return value.ToString();
	}

	public static string FormatBoolean(bool value)
	{
		if (!value)
		{
			return "false";
		}
		return "true";
	}

	public static string FormatInt64(long value)
	{
		return value.ToString(CultureInfo.InvariantCulture);
	}

	public static BsonDataType DetectBsonType(string text)
	{
		// The literal text undefined maps straight to Undefined, before any JSON reading.
		if (text == "undefined")
		{
			return BsonDataType.Unknown == BsonDataType.Undefined ? BsonDataType.Undefined : BsonDataType.Undefined;
		}
		// FormatException from the reader means the text starts no known value, which is reported
		// as Unknown rather than thrown.
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return BsonDataTypeNames.FromBsonType(jsonReader.ReadBsonType());
		}
		catch (FormatException)
		{
			return BsonDataType.Unknown;
		}
	}

	public static double ParseDouble(string text)
	{
		// The type is found by a separate reader, so this reader still starts at the beginning of
		// the text; integer text such as 42 is read as an integer and widened.
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			switch (DetectBsonType(text))
			{
			case BsonDataType.Int64:
				return jsonReader.ReadInt64();
			case BsonDataType.Int32:
				return jsonReader.ReadInt32();
			default:
				return jsonReader.ReadDouble();
			}
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static Decimal128 ParseDecimal128(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			BsonDataType dataType = DetectBsonType(text);
			switch (dataType)
			{
			case BsonDataType.Decimal128:
				return jsonReader.ReadDecimal128();
			case BsonDataType.Double:
				return new Decimal128(jsonReader.ReadDouble());
			default:
				// Integer text is widened exactly, for example 42 becomes the Decimal128 value 42;
				// any other detected type is left to ReadDecimal128.
				switch (dataType)
				{
				case BsonDataType.Int64:
					return new Decimal128(jsonReader.ReadInt64());
				case BsonDataType.Int32:
					return new Decimal128(jsonReader.ReadInt32());
				default:
					return jsonReader.ReadDecimal128();
				}
			}
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static BsonArray ParseArray(string text)
	{
		try
		{
			// Blank or whitespace-only input gives an empty array instead of a parse error.
			if (text.Trim() == string.Empty)
			{
				return new BsonArray();
			}
			return BsonSerializer.Deserialize<BsonArray>(text);
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static BsonDocument ParseDocument(string text)
	{
		try
		{
			if (text.Trim() == string.Empty)
			{
				return new BsonDocument();
			}
			return BsonDocument.Parse(text);
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	/// <summary>
	/// Like ParseDocument, but first takes the object out of the surrounding text with
	/// JsonObjectExtractor before parsing it.
	/// </summary>
	public static BsonDocument ParseLenientDocument(string text)
	{
		try
		{
			if (text.Trim() == string.Empty)
			{
				return new BsonDocument();
			}
			JsonObjectExtractor extractor = new JsonObjectExtractor();
			string json = extractor.ExtractObject(text);
			return BsonDocument.Parse(json);
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static int ParseInt32(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return jsonReader.ReadInt32();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static long ParseInt64(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			BsonDataType dataType = DetectBsonType(text);
			// Int32 text is read with ReadInt32 and widened to long.
			if (dataType == BsonDataType.Int32)
			{
				return jsonReader.ReadInt32();
			}
			return jsonReader.ReadInt64();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	/// <summary>
	/// With a null provider the current culture is used; RoundtripKind keeps the Kind, so Z gives
	/// Utc, an explicit offset gives Local, and no zone gives Unspecified.
	/// </summary>
	public static DateTime ParseDateTime(string text)
	{
		return DateTime.Parse(text, null, DateTimeStyles.RoundtripKind);
	}

	/// <summary>
	/// The result is milliseconds since the Unix epoch, which ParseValue passes to the
	/// BsonDateTime(long) constructor.
	/// </summary>
	public static long ParseMillisecondsSinceEpoch(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return jsonReader.ReadDateTime();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static BsonBinaryData ParseBinaryData(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return jsonReader.ReadBinaryData();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static ObjectId ParseObjectId(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return jsonReader.ReadObjectId();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static bool ParseBoolean(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return jsonReader.ReadBoolean();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static BsonRegularExpression ParseRegularExpression(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return jsonReader.ReadRegularExpression();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static string ParseJavaScript(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return jsonReader.ReadJavaScript();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static string ParseSymbol(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return jsonReader.ReadSymbol();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static BsonJavaScriptWithScope ParseJavaScriptWithScope(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return BsonJavaScriptWithScopeSerializer.Instance.Deserialize(BsonDeserializationContext.CreateRoot(jsonReader));
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static long ParseTimestamp(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			return jsonReader.ReadTimestamp();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	/// <summary>
	/// Returns DBNull.Value so the result can be stored directly in a DataRow cell.
	/// </summary>
	public static DBNull ParseNull(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			jsonReader.ReadNull();
			return DBNull.Value;
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	/// <summary>
	/// Only checks that the text reads as MinKey; the caller supplies the value.
	/// </summary>
	public static void ParseMinKey(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			jsonReader.ReadMinKey();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	public static void ParseMaxKey(string text)
	{
		JsonReader jsonReader = new JsonReader(text);
		try
		{
			jsonReader.ReadMaxKey();
		}
		catch (InvalidOperationException innerException)
		{
			throw new FormatException(innerException.Message, innerException);
		}
	}

	/// <summary>
	/// The match is exact and case-sensitive, so surrounding spaces or Undefined are rejected.
	/// </summary>
	public static void ValidateUndefined(string text)
	{
		if (text != "undefined")
		{
			throw new FormatException($"Wrong undefined value '{text}'.");
		}
	}

	/// <summary>
	/// Any type converts to String, and numbers widen along Int32 to Int64 to Double to Decimal128,
	/// but never back down; for example Int32 to Double is true and Int64 to Int32 is false.
	/// </summary>
	public static bool IsCompatibleType(BsonDataType sourceType, BsonDataType targetType)
	{
		if (sourceType == targetType)
		{
			return true;
		}
		if (targetType == BsonDataType.String)
		{
			return true;
		}
		if (sourceType == BsonDataType.Int32 && (targetType == BsonDataType.Int64 || targetType == BsonDataType.Double || targetType == BsonDataType.Decimal128))
		{
			return true;
		}
		if (sourceType == BsonDataType.Int64 && (targetType == BsonDataType.Double || targetType == BsonDataType.Decimal128))
		{
			return true;
		}
		if (sourceType == BsonDataType.Double && targetType == BsonDataType.Decimal128)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Converts editor text to a BSON value of the requested type and throws FormatException on bad
	/// input, mostly through the Parse methods above.
	/// </summary>
	public static BsonValue ParseValue(string text, BsonDataType bsonType)
	{
		switch (bsonType)
		{
		default:
			throw new ArgumentOutOfRangeException("bsonType", bsonType, null);
		case BsonDataType.Double:
			return new BsonDouble(ParseDouble(text));
		case BsonDataType.Decimal128:
			return new BsonDecimal128(ParseDecimal128(text));
		case BsonDataType.String:
			// String text is taken as typed, with no JSON unquoting, so "a" keeps its quotes.
			return new BsonString(text);
		case BsonDataType.Document:
			return ParseDocument(text);
		case BsonDataType.Array:
			return ParseArray(text);
		case BsonDataType.Binary:
			return ParseBinaryData(text);
		case BsonDataType.ObjectId:
			return new BsonObjectId(ParseObjectId(text));
		case BsonDataType.Boolean:
			return new BsonBoolean(ParseBoolean(text));
		case BsonDataType.DateTime:
			return new BsonDateTime(ParseMillisecondsSinceEpoch(text));
		case BsonDataType.RegularExpression:
			return ParseRegularExpression(text);
		case BsonDataType.JavaScript:
			return new BsonJavaScript(ParseJavaScript(text));
		case BsonDataType.Symbol:
			// Symbols go through BsonSymbolTable.Lookup instead of a constructor.
			return BsonSymbolTable.Lookup(ParseSymbol(text));
		case BsonDataType.JavaScriptWithScope:
			return ParseJavaScriptWithScope(text);
		case BsonDataType.Int32:
			return new BsonInt32(ParseInt32(text));
		case BsonDataType.Timestamp:
			return new BsonTimestamp(ParseTimestamp(text));
		case BsonDataType.Int64:
			return new BsonInt64(ParseInt64(text));
		case BsonDataType.Null:
			// These four types have one possible value, so the text is only checked and the shared
			// instance is returned.
			ParseNull(text);
			return BsonNull.Value;
		case BsonDataType.MinKey:
			ParseMinKey(text);
			return BsonMinKey.Value;
		case BsonDataType.MaxKey:
			ParseMaxKey(text);
			return BsonMaxKey.Value;
		case BsonDataType.Undefined:
			ValidateUndefined(text);
			return BsonUndefined.Value;
		}
	}
}
