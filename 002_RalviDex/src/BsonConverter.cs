/*
 * Converts between MongoDB BSON values and the text, CLR objects and DataTable rows that callers
 * show and edit. Instance methods format values and documents with one JsonWriterSettings object
 * built in the constructor from the chosen TimeKind, so JSON from one instance shares the same
 * indent, output mode and date format. The setters at the end change that shared state for all
 * later calls. Most static Parse methods read text with the driver's JsonReader and turn its
 * InvalidOperationException into FormatException, so callers catch one exception type. ToClrValue
 * and FromClrValue form a pair: for most kinds, the CLR shape one returns is the shape the other
 * accepts back.
 */
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Serializers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;

// ReSharper disable IdentifierTypo

internal sealed class BsonConverter
{
   /// <summary>
   /// Formatting switches read by FormatValue and FormatDateTime. They start false and change only
   /// through the setters at the end of the class.
   /// </summary>
   private bool objectIdJson;
   private bool dateTimeWrapped;
   private bool timestampAsJson;
   /// <summary>
   /// Bit flags tested in CreateDataRow to replace arrays, documents and non-UUID binary values
   /// with summary text.
   /// </summary>
   private readonly DisplayFlags displayFlags;
   /// <summary>
   /// Chooses the byte order used to read legacy-UUID binary as a Guid in FormatValue.
   /// </summary>
   private readonly Platform platform;
   /// <summary>
   /// Chooses how FormatDateTime shifts times. The constructor also sets the writer's date format
   /// from it, so JSON output and plain text agree.
   /// </summary>
   private readonly TimeKind timeKind;
   /// <summary>
   /// Shared by every JSON-producing method of this instance. SetIndent and SetStrictMode change it
   /// in place, so a change reaches all later output.
   /// </summary>
   private readonly JsonWriterSettings jsonWriterSettings;
   /// <summary>
   /// Defaults are no display flags, native UUID order and UTC times.
   /// </summary>
   public BsonConverter() : this(default(DisplayFlags), Platform.Native, TimeKind.Utc)
   {
   }
   public BsonConverter(TimeKind timeKind) : this(default(DisplayFlags), Platform.Native, timeKind)
   {
   }
   public BsonConverter(Platform platform, TimeKind timeKind) : this(default(DisplayFlags), platform, timeKind)
   {
   }
   public BsonConverter(DisplayFlags displayFlags, Platform platform, TimeKind timeKind)
   {
      // The settings are built before the switch, but an unknown timeKind throws before any field
      // is assigned, so no half-made instance escapes.
      jsonWriterSettings = new JsonWriterSettings();
      jsonWriterSettings.Indent = true;
      // Shell mode is the starting output; SetStrictMode is the only way to switch it to strict.
      jsonWriterSettings.OutputMode = JsonOutputMode.Shell;
      jsonWriterSettings.GuidRepresentation = GuidRepresentation.Unspecified;
      switch (timeKind)
      {
      case TimeKind.Utc:
         jsonWriterSettings.DateTimeFormat = JsonDateTimeFormat.Iso8601;
         break;
      case TimeKind.Local:
         jsonWriterSettings.DateTimeFormat = JsonDateTimeFormat.Iso8601Local;
         break;
      case TimeKind.LocalIgnoreDst:
         jsonWriterSettings.DateTimeFormat = JsonDateTimeFormat.Iso8601LocalIgnoreDst;
         break;
      default:
         throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399673398), timeKind, (string)null);
      }
      this.displayFlags = displayFlags;
      this.platform = platform;
      this.timeKind = timeKind;
   }

   /// <summary>
   /// Dispatches on the BSON type. Scalars with a natural text form get plain text, while
   /// containers and the remaining types go through the shared writer settings. Example: a string
   /// comes back unquoted, while an Int32 comes back as the writer renders it.
   /// </summary>
   public string FormatValue(BsonValue value)
   {
      BsonBinaryData binaryData;
      BsonType type = value.BsonType;
      switch (type)
      {
      case BsonType.String:
         // Returns the string's text itself, with no quotes added.
         return value.AsString.ToString((IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);

      case BsonType.Decimal128:
         return FormatDecimal128(value.AsDecimal128);

      case BsonType.Boolean:
         return FormatBoolean(value.AsBoolean);

      case BsonType.ObjectId:
         // With objectIdJson off, the bare hex form is returned; with it on, the writer's ObjectId
         // syntax for the current output mode is returned.
         if (!IsObjectIdJson())
         {
            return value.AsObjectId.ToString();
         }

         return value.ToJson(jsonWriterSettings);

      case BsonType.Timestamp:
         if (!IsTimestampAsJson())
         {
            return value.ToString();
         }

         return value.ToJson(jsonWriterSettings);

      case BsonType.DateTime:
         {
            BsonDateTime bsonDateTime = value.AsBsonDateTime;
            // A millisecond count outside the DateTime range cannot become a DateTime, so it is
            // shown as the raw number instead. Valid values go through FormatDateTime in UTC.
            return bsonDateTime.IsValidDateTime ? FormatDateTime(bsonDateTime.ToUniversalTime()) : FormatEpochMillis(bsonDateTime.MillisecondsSinceEpoch);
         }
      case BsonType.JavaScript:
         // Script and symbol kinds show only their code or name. The scope of JavaScriptWithScope
         // is left out of this text.
         return ((BsonJavaScript)value).Code;

      case BsonType.Symbol:
         return ((BsonSymbol)value).Name;

      case BsonType.JavaScriptWithScope:
         return ((BsonJavaScriptWithScope)value).Code;

      case BsonType.Array:
         return value.ToJson(jsonWriterSettings);

      case BsonType.Document:
         // Documents use ToJson, which applies the same settings as the array branch.
         return ToJson(value.AsBsonDocument);

      case BsonType.Binary:
         binaryData = value.AsBsonBinaryData;
         switch (binaryData.SubType)
         {
         // Legacy UUID bytes have a platform-specific order, so the platform field picks the
         // representation used to rebuild the Guid. An unknown platform throws.
         case BsonBinarySubType.UuidLegacy:
            switch (platform)
            {
            case Platform.Native:
               return binaryData.ToGuid(GuidRepresentation.Standard).ToString();
            case Platform.Net:
               return binaryData.ToGuid(GuidRepresentation.CSharpLegacy).ToString();
            case Platform.Java:
               return binaryData.ToGuid(GuidRepresentation.JavaLegacy).ToString();
            case Platform.Python:
               return binaryData.ToGuid(GuidRepresentation.PythonLegacy).ToString();
            default:
               throw new ArgumentOutOfRangeException();
            }
         case BsonBinarySubType.UuidStandard:
            return binaryData.ToGuid(GuidRepresentation.Standard).ToString();
         case BsonBinarySubType.Binary:
         case BsonBinarySubType.Function:
         case BsonBinarySubType.OldBinary:
         case BsonBinarySubType.MD5:
         case BsonBinarySubType.Encrypted:
         case BsonBinarySubType.UserDefined:
            // Other listed binary subtypes are shown as a fixed prefix followed by the bytes in
            // hex. Any subtype not listed throws ArgumentOutOfRangeException.
            return StringLookup.GetString(-1399673379) + BsonUtils.ToHexString(value.AsBsonBinaryData.Bytes);
         default:
            throw new ArgumentOutOfRangeException();
         }
      // These types and the default branch both use the writer, so removing this group would not
      // change the output.
      case BsonType.EndOfDocument:
      case BsonType.Double:
      case BsonType.RegularExpression:
      case BsonType.Undefined:
      case BsonType.Null:
      case BsonType.Int32:
      case BsonType.Int64:
      case BsonType.MinKey:
      case BsonType.MaxKey:
         return value.ToJson(jsonWriterSettings);

      default:
         return value.ToJson(jsonWriterSettings);
      }
   }

   /// <summary>
   /// Builds on FormatValue. In editor mode, string, regex, script and symbol kinds are wrapped by
   /// TextHelpers.QuoteDouble; other kinds are returned unchanged.
   /// </summary>
   public string FormatValue(BsonValue value, bool forEditor)
   {
      string text = FormatValue(value);
      if (!forEditor)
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
         text = TextHelpers.QuoteDouble(text);
         break;
      case BsonType.Timestamp:
         // A timestamp is quoted only when it was formatted with ToString; its JSON form is left
         // as is.
         if (!IsTimestampAsJson())
         {
            text = TextHelpers.QuoteDouble(text);
         }

         break;
      }

      return text;
   }

   /// <summary>
   /// Accepts only the three numeric types. A Double is cast, which drops the fraction toward zero:
   /// 3.9 becomes 3 and -3.9 becomes -3. Any other type throws InvalidCastException with the type
   /// in its message.
   /// </summary>
   public static long ToInt64(BsonValue value)
   {
      BsonType bsonType = value.BsonType;
      switch (bsonType)
      {
      case BsonType.Int32:
         return value.AsInt32;
      case BsonType.Int64:
         return value.AsInt64;
      case BsonType.Double:
         return (long)value.AsDouble;
      default:
         throw new InvalidCastException(StringLookup.GetString(-1399673370) + value.BsonType + StringLookup.GetString(-1399673348));
      }
   }

   /// <summary>
   /// Int32 and Int64 widen to double. An Int64 above 2^53 may lose its lowest digits.
   /// </summary>
   public static double ToDouble(BsonValue value)
   {
      BsonType bsonType = value.BsonType;
      switch (bsonType)
      {
      case BsonType.Int32:
         return value.AsInt32;
      case BsonType.Int64:
         return value.AsInt64;
      case BsonType.Double:
         return value.AsDouble;
      default:
         throw new InvalidCastException(StringLookup.GetString(-1399673370) + value.BsonType + StringLookup.GetString(-1399673587));
      }
   }

   /// <summary>
   /// Int64 and Double are narrowed by a cast. In the default unchecked context, an Int64 of
   /// 4294967297 keeps only its low 32 bits and becomes 1, and a Double drops its fraction.
   /// </summary>
   public static int ToInt32(BsonValue value)
   {
      BsonType bsonType = value.BsonType;
      switch (bsonType)
      {
      case BsonType.Int32:
         return value.AsInt32;
      case BsonType.Int64:
         return (int)value.AsInt64;
      case BsonType.Double:
         return (int)value.AsDouble;
      default:
         throw new InvalidCastException(StringLookup.GetString(-1399673370) + value.BsonType + StringLookup.GetString(-1399673569));
      }
   }

   /// <summary>
   /// Returns one CLR object per BSON type. FromClrValue accepts the same shapes back: for example,
   /// a DateTime or a long for DateTime, and a string for ObjectId.
   /// </summary>
   public object ToClrValue(BsonValue value)
   {
      BsonType bsonType = value.BsonType;
      switch (bsonType)
      {
      case BsonType.Double:
         return value.AsDouble;
      case BsonType.Decimal128:
         return value.AsDecimal128;
      case BsonType.String:
         return value.AsString;
      case BsonType.Document:
         return value.AsBsonDocument;
      case BsonType.Array:
         return value.AsBsonArray;
      case BsonType.Binary:
         // Binary is returned as the BsonValue itself; FromClrValue copies it into a new
         // BsonBinaryData.
         return value;
      case BsonType.ObjectId:
         return value.ToString();
      case BsonType.Boolean:
         return value.AsBoolean;
      case BsonType.DateTime:
         {
            BsonDateTime bsonDateTime = (BsonDateTime)value;
            // Out-of-range dates come back as the millisecond count (a long), so callers must
            // handle two result types.
            return bsonDateTime.IsValidDateTime ? bsonDateTime.ToUniversalTime() : bsonDateTime.MillisecondsSinceEpoch;
         }
      case BsonType.Undefined:
         return value.AsBsonUndefined;
      case BsonType.Null:
         return null;
      case BsonType.RegularExpression:
         // Regular expressions come back as writer output text, which depends on the current
         // output mode.
         return value.ToJson(jsonWriterSettings);
      case BsonType.JavaScript:
         return ((BsonJavaScript)value).Code;
      case BsonType.Symbol:
         return ((BsonSymbol)value).Name;
      case BsonType.JavaScriptWithScope:
         {
            BsonJavaScriptWithScope bsonJavaScriptWithScope = (BsonJavaScriptWithScope)value;
            // A two-element string array holding the code, then the scope as JSON. FromClrValue
            // reads it back in this order and parses element 1 with ParseDocument.
            return new[]
            {
               bsonJavaScriptWithScope.Code, bsonJavaScriptWithScope.Scope.ToJson(jsonWriterSettings)
            };
         }
      case BsonType.Int32:
         return value.AsInt32;
      case BsonType.Timestamp:
         // The raw 64-bit timestamp value; FromClrValue rebuilds a BsonTimestamp from it.
         return value.AsBsonTimestamp.Value;
      case BsonType.Int64:
         return value.AsInt64;
      case BsonType.MaxKey:
         // MaxKey and MinKey give null just as Null does, so the kind, not the value, must be kept
         // to convert back.
         return null;
      case BsonType.MinKey:
         return null;
      case BsonType.EndOfDocument:
         // EndOfDocument maps to an empty string rather than null.
         return string.Empty;
      default:
         throw new ArgumentOutOfRangeException();
      }
   }

   /// <summary>
   /// The kind decides the cast, so value must already have the CLR shape ToClrValue produces for
   /// that kind, or an InvalidCastException follows. Null, MinKey, MaxKey and Undefined ignore
   /// value.
   /// </summary>
   public static BsonValue FromClrValue(BsonKind kind, object value)
   {
      switch (kind)
      {
      case BsonKind.Double:
         return new BsonDouble((double)value);
      case BsonKind.Decimal128:
         return new BsonDecimal128((Decimal128)value);
      case BsonKind.String:
         return new BsonString((string)value);
      case BsonKind.Document:
         // Documents and arrays are cloned so that later edits to the result do not change the
         // caller's object.
         return ((BsonDocument)value).Clone();
      case BsonKind.Array:
         return ((BsonArray)value).Clone();
      case BsonKind.Binary:
         {
            BsonBinaryData bsonBinaryData = (BsonBinaryData)value;
            // A new instance with the same bytes and subtype.
            return new BsonBinaryData(bsonBinaryData.Bytes, bsonBinaryData.SubType);
         }
      case BsonKind.ObjectId:
         // The string must be a valid ObjectId hex form, or the ObjectId constructor throws.
         return new BsonObjectId(new ObjectId((string)value));
      case BsonKind.Boolean:
         return new BsonBoolean((bool)value);
      case BsonKind.DateTime:
         {
            // Accepts either shape ToClrValue gives for DateTime: a DateTime, or else an
            // epoch-millisecond long.
            if (value is DateTime)
            {
               return new BsonDateTime((DateTime)value);
            }

            return new BsonDateTime((long)value);
         }
      case BsonKind.RegularExpression:
         return new BsonRegularExpression((string)value);
      case BsonKind.JavaScript:
         return new BsonJavaScript((string)value);
      case BsonKind.Symbol:
         return BsonSymbol.Create((string)value);
      case BsonKind.JavaScriptWithScope:
         {
            string[] array = (string[])value;
            // Element 0 is the code and element 1 the scope text. A blank scope gives an empty
            // document through ParseDocument.
            return new BsonJavaScriptWithScope(array[0], ParseDocument(array[1]));
         }
      case BsonKind.Int32:
         return new BsonInt32((int)value);
      case BsonKind.Timestamp:
         return new BsonTimestamp((long)value);
      case BsonKind.Int64:
         return new BsonInt64((long)value);
      case BsonKind.Null:
         return BsonNull.Value;
      case BsonKind.MinKey:
         return BsonMinKey.Value;
      case BsonKind.MaxKey:
         return BsonMaxKey.Value;
      case BsonKind.Undefined:
         return BsonUndefined.Value;
      default:
         throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399673554));
      }
   }

   /// <summary>
   /// Load mode is entered before rows are added and is left in the finally block, so the table's
   /// notifications and constraints come back even if a row fails.
   /// </summary>
   public DataTable ToDataTable(IEnumerable<BsonDocument> documents)
   {
      DataTable dataTable = new DataTable();
      dataTable.BeginLoadData();
      try
      {
         ToDataTable(documents, dataTable);
      }
      finally
      {
         dataTable.EndLoadData();
      }
      return dataTable;
   }

   private void ToDataTable(IEnumerable<BsonDocument> documents, DataTable table)
   {
      foreach (BsonDocument item in documents)
      {
         // Passing null for addedColumns skips reporting new columns.
         AddDocumentRow(item, table, null);
      }
   }

   /// <summary>
   /// Builds the row with CreateDataRow, adds it to the table, and returns it to the caller.
   /// </summary>
   public DataRow AddDocumentRow(BsonDocument document, DataTable table, IList<DataColumn> addedColumns)
   {
      DataRow dataRow = CreateDataRow(document, table, addedColumns);
      table.Rows.Add(dataRow);
      return dataRow;
   }

   /// <summary>
   /// Columns are found by element name and created on first sight as string columns, so the table
   /// grows with the union of field names and every cell holds text. Newly created columns are also
   /// appended to addedColumns when it is not null. Fields missing from a document leave that cell
   /// at its default value.
   /// </summary>
   public DataRow CreateDataRow(BsonDocument document, DataTable table, IList<DataColumn> addedColumns)
   {
      DataRow dataRow = table.NewRow();
      foreach (BsonElement item in document)
      {
         DataColumn dataColumn = table.Columns[item.Name];
         if (dataColumn == null)
         {
            dataColumn = table.Columns.Add(item.Name, typeof(string));
            addedColumns?.Add(dataColumn);
         }

         string value;
         // Display flags replace a value with summary text. Arrays show their element count
         // through a format string, while documents and non-UUID binary show fixed text. UUID
         // binary skips this branch and goes through FormatValue.
         if (item.Value.BsonType == BsonType.Array && (displayFlags & DisplayFlags.ArrayCount) == DisplayFlags.ArrayCount)
         {
            value = string.Format(CultureInfo.InvariantCulture, StringLookup.GetString(-1399673551), item.Value.AsBsonArray.Count);
         }
         else if (item.Value.BsonType == BsonType.Document && (displayFlags & DisplayFlags.ObjectCount) == DisplayFlags.ObjectCount)
         {
            value = StringLookup.GetString(-1399672901);
         }
         else if (item.Value.BsonType == BsonType.Binary && item.Value.AsBsonBinaryData.SubType != BsonBinarySubType.UuidLegacy && item.Value.AsBsonBinaryData.SubType != BsonBinarySubType.UuidStandard && (displayFlags & DisplayFlags.EmbeddedBinaryCount) == DisplayFlags.EmbeddedBinaryCount)
         {
            value = StringLookup.GetString(-1399672866);
         }
         else
         {
            // Any value no flag applies to is shown as FormatValue renders it.
            value = FormatValue(item.Value);
         }

         dataRow[dataColumn] = value;
      }

      return dataRow;
   }

   /// <summary>
   /// Collects AppendNumberedText output into a new builder, so the first document gets no leading
   /// blank line.
   /// </summary>
   public string ToNumberedText(IEnumerable<BsonDocument> documents)
   {
      StringBuilder stringBuilder = new StringBuilder();
      AppendNumberedText(documents, stringBuilder);
      return stringBuilder.ToString();
   }

   /// <summary>
   /// Numbers documents from 1 in enumeration order; for example, three documents get headers 1, 2
   /// and 3.
   /// </summary>
   public void AppendNumberedText(IEnumerable<BsonDocument> documents, StringBuilder builder)
   {
      int num = 0;
      foreach (BsonDocument item in documents)
      {
         num++;
         AppendDocumentJson(item, builder, num);
      }
   }

   public void AppendDocumentJson(BsonDocument document, StringBuilder builder, int number)
   {
      // A blank line separates this document from text already in the builder. The first entry in
      // an empty builder gets none.
      if (builder.Length != 0)
      {
         builder.AppendLine();
      }

      // A negative number skips the header line, so callers can append plain JSON.
      if (number >= 0)
      {
         builder.AppendLine(string.Format(StringLookup.GetString(-1399673534), number));
      }

      builder.AppendLine(document.ToJson(jsonWriterSettings));
   }

   public string ToJson(BsonDocument document)
   {
      return document.ToJson(jsonWriterSettings);
   }

   /// <summary>
   /// Runs GetFieldNames on a task. The documents are enumerated on that task, so the sequence must
   /// stay unchanged until the task completes.
   /// </summary>
   public static Task<IEnumerable<string>> GetFieldNamesAsync(IEnumerable<BsonDocument> documents, int maxMilliseconds)
   {
      return Task.Factory.StartNew(() => GetFieldNames(documents, maxMilliseconds));
   }

   public static IEnumerable<string> GetFieldNames(IEnumerable<BsonDocument> documents, int maxMilliseconds)
   {
      return GetFieldNames(documents, maxMilliseconds, string.Empty);
   }

   /// <summary>
   /// Collects every field path from the documents, descending into embedded documents and joining
   /// each name to its parent with a separator string. For example, field b inside a yields a and
   /// then a joined to b. The SortedList drops duplicates and returns the keys in sorted order.
   /// Arrays are not descended into.
   /// </summary>
   private static IEnumerable<string> GetFieldNames(IEnumerable<BsonDocument> docs, int maxParsingTimeMs, string parent)
   {
      SortedList<string, string> columnsToAdd = new SortedList<string, string>();
      Stopwatch stopwatch = Stopwatch.StartNew();
      foreach (BsonDocument doc in docs)
      {
         foreach (BsonElement bsonElement in doc)
         {
            var column = parent == string.Empty ? bsonElement.Name : parent + StringLookup.GetString(-1399670158) + bsonElement.Name;
            columnsToAdd[column] = column;
            if (bsonElement.Value.IsBsonDocument)
            {
               // The nested call gets its own stopwatch and the same limit, and handles only the
               // one embedded document.
               foreach (var otherColumn in GetFieldNames(new[]
                        {
                           bsonElement.Value.ToBsonDocument()
                        }, maxParsingTimeMs, column))
               {
                  columnsToAdd[otherColumn] = otherColumn;
               }
            }
         }

         // The stopwatch runs only while documents are processed and is checked after each whole
         // document. So at least one document is read when any exist, and the limit can be
         // exceeded by the time the last document takes. With maxParsingTimeMs at zero or below,
         // the loop stops after the first document.
         stopwatch.Stop();
         if (stopwatch.ElapsedMilliseconds >= maxParsingTimeMs)
         {
            break;
         }

         stopwatch.Start();
      }

      return columnsToAdd.Keys;
   }

   /// <summary>
   /// Converts the input to UTC first, then shifts it per timeKind. Utc keeps it, Local applies the
   /// local zone with daylight saving, and LocalIgnoreDst uses only the zone's base offset.
   /// Example: in a zone with base offset one hour during daylight saving, Local shifts the clock
   /// by two hours and LocalIgnoreDst by one.
   /// </summary>
   public string FormatDateTime(DateTime dateTime)
   {
      // Unspecified and Local kinds are both treated as local time by ToUniversalTime.
      DateTime dateTimeUTC = ((dateTime.Kind == DateTimeKind.Utc) ? dateTime : dateTime.ToUniversalTime());
      TimeKind kind = timeKind;
      string result;
      switch (kind)
      {
      case TimeKind.Utc:
         result = FormatRoundTrip(dateTimeUTC);
         break;
      case TimeKind.Local:
         result = FormatRoundTrip(dateTimeUTC.ToLocalTime());
         break;
      case TimeKind.LocalIgnoreDst:
         {
            DateTimeOffset dateTimeOffset = new DateTimeOffset(dateTimeUTC);
            dateTimeOffset = dateTimeOffset.ToOffset(TimeZoneInfo.Local.BaseUtcOffset);
            result = dateTimeOffset.ToString(StringLookup.GetString(-1399673518));
            break;
         }

      default:
         throw new ArgumentOutOfRangeException();
      }

      // When wrapping is on, the quoted text is placed between two fixed strings.
      if (IsDateTimeWrapped())
      {
         return StringLookup.GetString(-1399673487) + TextHelpers.QuoteDouble(result) + StringLookup.GetString(-1399669886);
      }

      return result;
   }

   private static string FormatRoundTrip(DateTime dateTime)
   {
      return dateTime.ToString(StringLookup.GetString(-1399673518));
   }

   /// <summary>
   /// Parses loose document text and rewrites it with the shared settings. For a positive
   /// maxLength, the JSON is passed to TextHelpers.IndentLines with that value; zero or a negative
   /// value returns the full JSON. Parse failures surface as FormatException from
   /// ParseLooseDocument.
   /// </summary>
   public string ToJsonTruncated(string text, int maxLength)
   {
      BsonDocument bsonDocument = ParseLooseDocument(text);
      string json = ToJson(bsonDocument);
      if (maxLength > 0)
      {
         json = TextHelpers.IndentLines(json, maxLength);
      }

      return json;
   }

   /// <summary>
   /// Removes four fixed strings from the text, then treats it as empty when nothing remains or the
   /// rest equals one fixed string.
   /// </summary>
   public static bool IsEmptyDocument(string text)
   {
      string rest = text.Replace(StringLookup.GetString(-1399676288), string.Empty).Replace(StringLookup.GetString(-1399676280), string.Empty).Replace(StringLookup.GetString(-1399676272), string.Empty).Replace(StringLookup.GetString(-1399676264), string.Empty);
      if (!(rest == string.Empty))
      {
         return rest == StringLookup.GetString(-1399676256);
      }

      return true;
   }

   /// <summary>
   /// Same removal as IsEmptyDocument; only the final comparison string differs.
   /// </summary>
   public static bool IsEmptyArray(string text)
   {
      string rest = text.Replace(StringLookup.GetString(-1399676288), string.Empty).Replace(StringLookup.GetString(-1399676280), string.Empty).Replace(StringLookup.GetString(-1399676272), string.Empty).Replace(StringLookup.GetString(-1399676264), string.Empty);
      if (!(rest == string.Empty))
      {
         return rest == StringLookup.GetString(-1399672063);
      }

      return true;
   }

   /// <summary>
   /// The invariant culture keeps the decimal separator independent of the user's locale.
   /// </summary>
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
         return StringLookup.GetString(-1399676247);
      }

      return StringLookup.GetString(-1399676227);
   }

   /// <summary>
   /// Used by FormatValue for DateTime values outside the DateTime range.
   /// </summary>
   public static string FormatEpochMillis(long value)
   {
      return value.ToString((IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
   }

   /// <summary>
   /// Reads only the type of the first token, so text after it is not checked. One fixed literal is
   /// matched first and maps to Undefined, and text the reader rejects with FormatException gives
   /// Unknown.
   /// </summary>
   public static BsonKind GetBsonKind(string text)
   {
      if (text == StringLookup.GetString(-1399673657))
      {
         return BsonKind.Undefined;
      }

      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return BsonTypeMapper.FromBsonType(jsonReader.ReadBsonType());
      }
      catch (FormatException)
      {
         return BsonKind.Unknown;
      }
   }

   /// <summary>
   /// The fixed Undefined literal is handled before the reader; otherwise the first token's kind
   /// picks the typed parser. When that kind equals the enum's default value, null is returned.
   /// Reader FormatExceptions pass to the caller unchanged.
   /// </summary>
   public static BsonValue ParseJsonValue(string text)
   {
      if (text == StringLookup.GetString(-1399673657))
      {
         return BsonUndefined.Value;
      }

      JsonReader jsonReader = new JsonReader(text);
      try
      {
         BsonKind kind = BsonTypeMapper.FromBsonType(jsonReader.ReadBsonType());
         if (kind == default(BsonKind))
         {
            return null;
         }
         return ParseJsonValue(text, kind);
      }
      catch (FormatException)
      {
         throw;
      }
   }

   public static double ParseDouble(string text)
   {
      // GetBsonKind uses its own reader, so this reader is still at the start. Integer tokens are
      // read with their integer readers and widened; everything else goes through ReadDouble.
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         switch (GetBsonKind(text))
         {
         case BsonKind.Int32:
            return jsonReader.ReadInt32();
         case BsonKind.Int64:
            return jsonReader.ReadInt64();
         default:
            return jsonReader.ReadDouble();
         }
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static Decimal128 ParseDecimal128(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         // Integer and double tokens are converted into Decimal128. Decimal128 and any other kind
         // are left to ReadDecimal128.
         switch (GetBsonKind(text))
         {
         case BsonKind.Int32:
            return new Decimal128(jsonReader.ReadInt32());
         case BsonKind.Int64:
            return new Decimal128(jsonReader.ReadInt64());
         case BsonKind.Double:
            return new Decimal128(jsonReader.ReadDouble());
         case BsonKind.Decimal128:
            return jsonReader.ReadDecimal128();
         default:
            return jsonReader.ReadDecimal128();
         }
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// Blank or whitespace-only text yields an empty array rather than a parse error.
   /// </summary>
   public static BsonArray ParseArray(string text)
   {
      try
      {
         if (text.Trim() == string.Empty)
         {
            return new BsonArray();
         }
         return BsonSerializer.Deserialize<BsonArray>(text);
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// Whitespace-only text yields an empty document; other text must parse as a whole document.
   /// </summary>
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
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// Requires the trimmed text to be one JSON array of documents. Empty text, a missing leading
   /// '[' or trailing ']', and any non-document element each throw FormatException. The
   /// trailing-bracket error reports the last index: text of length 7 reports 6.
   /// </summary>
   public static List<BsonDocument> ParseDocumentList(string text)
   {
      text = text.Trim(new[]
                 {
                    ' ', '\t', '\r', '\n'
                 });
      if (text.Length == 0)
      {
         throw new FormatException(StringLookup.GetString(-1399676224));
      }

      if (text[0] != '[')
      {
         throw new FormatException(StringLookup.GetString(-1399676195));
      }

      if (text[text.Length - 1] != ']')
      {
         throw new FormatException(StringLookup.GetString(-1399676164) + (text.Length - 1) + StringLookup.GetString(-1399670158));
      }

      try
      {
         List<BsonDocument> list = new List<BsonDocument>();
         BsonArray bsonArray = BsonSerializer.Deserialize<BsonArray>(text);
         for (int num = 0; num < bsonArray.Count; num++)
         {
            if (bsonArray[num].BsonType != BsonType.Document)
            {
               // The message includes the zero-based index of the first non-document element; for
               // example, [{}, 5] fails at 1.
               throw new FormatException(StringLookup.GetString(-1399676399) + num + StringLookup.GetString(-1399676370));
            }

            // Documents are returned as held by the parsed array, without cloning.
            list.Add(bsonArray[num].AsBsonDocument);
         }

         return list;
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// Whitespace-only text gives an empty document without calling BlockExtractor. Otherwise the
   /// block it extracts from the text is parsed as a document.
   /// </summary>
   public static BsonDocument ParseLooseDocument(string text)
   {
      try
      {
         if (text.Trim() == string.Empty)
         {
            return new BsonDocument();
         }

         BlockExtractor blockExtractor = new BlockExtractor();
         return BsonDocument.Parse(blockExtractor.ExtractBlock(text));
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// Only an Int32 token is accepted; other tokens end in FormatException through the catch.
   /// </summary>
   public static int ParseInt32(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadInt32();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static long ParseInt64(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         // An Int32 token is read with ReadInt32 and widened; any other token goes to ReadInt64.
         if (GetBsonKind(text) == BsonKind.Int32)
         {
            return jsonReader.ReadInt32();
         }

         return jsonReader.ReadInt64();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// RoundtripKind keeps the Kind from a trailing Z or offset. The null provider means the current
   /// culture is used.
   /// </summary>
   public static DateTime ParseDateTime(string text)
   {
      return DateTime.Parse(text, (IFormatProvider)null, DateTimeStyles.RoundtripKind);
   }

   /// <summary>
   /// ReadDateTime yields milliseconds since the Unix epoch as a long, which ParseJsonValue wraps
   /// in a BsonDateTime.
   /// </summary>
   public static long ParseEpochMillis(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadDateTime();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// Returns only the bytes, dropping the subtype that ParseBinaryData keeps.
   /// </summary>
   public static byte[] ParseBinaryBytes(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadBinaryData().Bytes;
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static BsonBinaryData ParseBinaryData(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadBinaryData();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static ObjectId ParseObjectId(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadObjectId();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static bool ParseBoolean(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadBoolean();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static BsonRegularExpression ParseRegularExpression(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadRegularExpression();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static string ParseJavaScript(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadJavaScript();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static string ParseSymbol(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadSymbol();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static BsonJavaScriptWithScope ParseJavaScriptWithScope(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         // The driver's serializer reads both code and scope from a root context built over this
         // reader.
         return BsonJavaScriptWithScopeSerializer.Instance.Deserialize(BsonDeserializationContext.CreateRoot(jsonReader));
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static long ParseTimestamp(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         return jsonReader.ReadTimestamp();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// Returns DBNull.Value once the null token is read; ParseJsonValue discards it and returns
   /// BsonNull.
   /// </summary>
   public static DBNull ParseNull(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         jsonReader.ReadNull();
         return DBNull.Value;
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// The MinKey, MaxKey and Undefined parsers return nothing and only validate the text.
   /// </summary>
   public static void ParseMinKey(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         jsonReader.ReadMinKey();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   public static void ParseMaxKey(string text)
   {
      JsonReader jsonReader = new JsonReader(text);
      try
      {
         jsonReader.ReadMaxKey();
      }
      catch (InvalidOperationException ex)
      {
         throw new FormatException(ex.Message, ex);
      }
   }

   /// <summary>
   /// Only the exact literal passes. The error message embeds the rejected text between two fixed
   /// strings.
   /// </summary>
   public static void ParseUndefined(string text)
   {
      if (text != StringLookup.GetString(-1399673657))
      {
         throw new FormatException(StringLookup.GetString(-1399676352) + text + StringLookup.GetString(-1399676314));
      }
   }

   /// <summary>
   /// Allows the same kind, any kind to String, and widening among numbers: Int32 to Int64, Double
   /// or Decimal128; Int64 to Double or Decimal128; and Double to Decimal128. Narrowing, such as
   /// Int64 to Int32 or Double to Int64, returns false.
   /// </summary>
   public static bool IsConvertibleKind(BsonKind from, BsonKind to)
   {
      if (from == to)
      {
         return true;
      }

      if (to == BsonKind.String)
      {
         return true;
      }

      if (from == BsonKind.Int32 && (to == BsonKind.Int64 || to == BsonKind.Double || to == BsonKind.Decimal128))
      {
         return true;
      }

      if (from == BsonKind.Int64 && (to == BsonKind.Double || to == BsonKind.Decimal128))
      {
         return true;
      }

      if (from == BsonKind.Double && to == BsonKind.Decimal128)
      {
         return true;
      }

      return false;
   }

   /// <summary>
   /// Each kind runs its typed parser, so text that does not match the kind throws. String takes
   /// the text verbatim with no unquoting.
   /// </summary>
   public static BsonValue ParseJsonValue(string text, BsonKind kind)
   {
      switch (kind)
      {
      case BsonKind.Double:
         return new BsonDouble(ParseDouble(text));
      case BsonKind.Decimal128:
         return new BsonDecimal128(ParseDecimal128(text));
      case BsonKind.String:
         return new BsonString(text);
      case BsonKind.Document:
         return ParseDocument(text);
      case BsonKind.Array:
         return ParseArray(text);
      case BsonKind.Binary:
         return ParseBinaryData(text);
      case BsonKind.ObjectId:
         return new BsonObjectId(ParseObjectId(text));
      case BsonKind.Boolean:
         return new BsonBoolean(ParseBoolean(text));
      case BsonKind.DateTime:
         // DateTime text is read as epoch milliseconds, not through ParseDateTime.
         return new BsonDateTime(ParseEpochMillis(text));
      case BsonKind.RegularExpression:
         return ParseRegularExpression(text);
      case BsonKind.JavaScript:
         return new BsonJavaScript(ParseJavaScript(text));
      case BsonKind.Symbol:
         // Symbols go through the symbol table, so equal names share one instance.
         return BsonSymbolTable.Lookup(ParseSymbol(text));
      case BsonKind.JavaScriptWithScope:
         return ParseJavaScriptWithScope(text);
      case BsonKind.Int32:
         return new BsonInt32(ParseInt32(text));
      case BsonKind.Timestamp:
         return new BsonTimestamp(ParseTimestamp(text));
      case BsonKind.Int64:
         return new BsonInt64(ParseInt64(text));
      case BsonKind.Null:
         ParseNull(text);
         return BsonNull.Value;
      case BsonKind.MinKey:
         ParseMinKey(text);
         return BsonMinKey.Value;
      case BsonKind.MaxKey:
         ParseMaxKey(text);
         return BsonMaxKey.Value;
      case BsonKind.Undefined:
         ParseUndefined(text);
         return BsonUndefined.Value;
      default:
         throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399676305), kind, null);
      }
   }

   /// <summary>
   /// Maps a CLR value to BSON by the given type, not the value's runtime type, so a mismatched
   /// value throws InvalidCastException on unboxing. Null and DBNull become BsonNull for any type.
   /// Types not listed fall back to the value's ToString as a string.
   /// </summary>
   public static BsonValue ToBsonValue(Type type, object value)
   {
      if (value == null || value is DBNull)
      {
         return BsonNull.Value;
      }

      if (type == typeof(string))
      {
         return new BsonString((string)value);
      }

      if (type == typeof(bool))
      {
         return new BsonBoolean((bool)value);
      }

      if (type == typeof(byte))
      {
         // Small integer types widen into Int32; for example, a byte 200 becomes Int32 200.
         return new BsonInt32((byte)value);
      }

      if (type == typeof(DateTime))
      {
         return new BsonDateTime((DateTime)value);
      }

      if (type == typeof(char))
      {
         return new BsonString(new string((char)value, 1));
      }

      if (type == typeof(decimal))
      {
         // decimal is stored as Double, so digits beyond double precision are lost.
         return new BsonDouble(Convert.ToDouble((decimal)value));
      }

      if (type == typeof(double))
      {
         return new BsonDouble((double)value);
      }

      if (type == typeof(Guid))
      {
         // Guids are stored as text with a fixed format string, not as binary.
         return new BsonString(((Guid)value).ToString(StringLookup.GetString(-1399676302)));
      }

      if (type == typeof(short))
      {
         return new BsonInt32((short)value);
      }

      if (type == typeof(int))
      {
         return new BsonInt32((int)value);
      }

      if (type == typeof(long))
      {
         return new BsonInt64((long)value);
      }

      if (type == typeof(sbyte))
      {
         return new BsonInt32((sbyte)value);
      }

      if (type == typeof(float))
      {
         return new BsonDouble((float)value);
      }

      if (type == typeof(TimeSpan))
      {
         // TimeSpan ticks are stored as the raw timestamp value.
         return new BsonTimestamp(((TimeSpan)value).Ticks);
      }

      if (type == typeof(ushort))
      {
         return new BsonInt32((ushort)value);
      }

      if (type == typeof(uint))
      {
         // uint can exceed Int32's range, so it goes to Int64.
         return new BsonInt64((uint)value);
      }

      if (type == typeof(ulong))
      {
         // Convert.ToInt64 throws OverflowException for values above long.MaxValue.
         return new BsonInt64(Convert.ToInt64((ulong)value));
      }

      if (type == typeof(byte[]))
      {
         return new BsonBinaryData((byte[])value);
      }

      return new BsonString(value.ToString());
   }

   /// <summary>
   /// Counts document elements at every depth; array items add only what the documents nested
   /// inside them hold. Example: {a:1, b:[{c:2}, 3]} counts a, b and c, for a total of 3. A scalar
   /// or an empty container gives 0.
   /// </summary>
   public static int CountElements(BsonValue value)
   {
      int num = 0;
      if (value is BsonArray bsonArray)
      {
         foreach (BsonValue item in bsonArray)
         {
            num += CountElements(item);
         }
      }
      else
      {
         BsonDocument bsonDocument = value as BsonDocument;
         if (bsonDocument != null)
         {
            foreach (BsonElement element in bsonDocument.Elements)
            {
               num = num + 1 + CountElements(element.Value);
            }
         }
      }

      return num;
   }

   /// <summary>
   /// Reads and writes the shared writer settings, so a change affects every later JSON output of
   /// this instance.
   /// </summary>
   public bool GetIndent()
   {
      return jsonWriterSettings.Indent;
   }

   public void SetIndent(bool value)
   {
      jsonWriterSettings.Indent = value;
   }

   public bool IsStrictMode()
   {
      return jsonWriterSettings.OutputMode == JsonOutputMode.Strict;
   }

   /// <summary>
   /// Passing false restores Shell, the constructor's starting mode.
   /// </summary>
   public void SetStrictMode(bool value)
   {
      jsonWriterSettings.OutputMode = (value ? JsonOutputMode.Strict : JsonOutputMode.Shell);
   }

   public bool IsObjectIdJson()
   {
      return objectIdJson;
   }

   /// <summary>
   /// Read by FormatValue for ObjectId values.
   /// </summary>
   public void SetObjectIdJson(bool value)
   {
      objectIdJson = value;
   }

   public bool IsDateTimeWrapped()
   {
      return dateTimeWrapped;
   }

   /// <summary>
   /// Read by FormatDateTime.
   /// </summary>
   public void SetDateTimeWrapped(bool value)
   {
      dateTimeWrapped = value;
   }

   public bool IsTimestampAsJson()
   {
      return timestampAsJson;
   }

   /// <summary>
   /// Read by both FormatValue overloads for Timestamp values.
   /// </summary>
   public void SetTimestampAsJson(bool value)
   {
      timestampAsJson = value;
   }
}
