using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

/// <summary>
/// BsonConverter members that only 002's copy of the class held (that copy is left out), taken
/// over unchanged for the 002 callers.
/// </summary>
public partial class BsonConverter
{
   /// <summary>
   /// 002's constructors: its DisplayFlags counts and Platform GUID layouts are 003's
   /// SummaryOptions and UuidRepresentation under other names (the count flags are tested the same
   /// way in both copies' row code).
   /// </summary>
   internal BsonConverter(Platform platform, DateTimeFormat timeKind)
      : this(default(SummaryOptions), ToUuidRepresentation(platform), timeKind)
   {
   }

   internal BsonConverter(DisplayFlags displayFlags, Platform platform, DateTimeFormat timeKind)
      : this(ToSummaryOptions(displayFlags), ToUuidRepresentation(platform), timeKind)
   {
   }

   private static SummaryOptions ToSummaryOptions(DisplayFlags flags)
   {
      SummaryOptions options = SummaryOptions.None;
      if ((flags & DisplayFlags.ArrayCount) == DisplayFlags.ArrayCount)
      {
         options |= SummaryOptions.SummarizeArrays;
      }
      if ((flags & DisplayFlags.ObjectCount) == DisplayFlags.ObjectCount)
      {
         options |= SummaryOptions.SummarizeDocuments;
      }
      if ((flags & DisplayFlags.EmbeddedBinaryCount) == DisplayFlags.EmbeddedBinaryCount)
      {
         options |= SummaryOptions.SummarizeBinary;
      }
      return options;
   }

   private static UuidRepresentation ToUuidRepresentation(Platform platform)
   {
      switch (platform)
      {
      case Platform.Native:
         return UuidRepresentation.Standard;
      case Platform.Net:
         return UuidRepresentation.CSharpLegacy;
      case Platform.Java:
         return UuidRepresentation.JavaLegacy;
      case Platform.Python:
         return UuidRepresentation.PythonLegacy;
      default:
         throw new ArgumentOutOfRangeException("platform", platform, null);
      }
   }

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

   public static int ToInt32(BsonValue value)
   {
      BsonType bsonType = value.BsonType;
      switch (bsonType)
      {
      case BsonType.Int32:
         return value.AsInt32;
      case BsonType.Int64:
         // Narrowing casts do not throw in an unchecked context. An Int64 of 2147483648 wraps to
         // -2147483648, and a Double is truncated first.
         return (int)value.AsInt64;
      case BsonType.Double:
         return (int)value.AsDouble;
      default:
         throw new InvalidCastException(StringLookup.GetString(-1399673370) + value.BsonType + StringLookup.GetString(-1399673569));
      }
   }

   public static bool IsEmptyArray(string text)
   {
      string rest = text.Replace(StringLookup.GetString(-1399676288), string.Empty).Replace(StringLookup.GetString(-1399676280), string.Empty).Replace(StringLookup.GetString(-1399676272), string.Empty).Replace(StringLookup.GetString(-1399676264), string.Empty);
      if (!(rest == string.Empty))
      {
         return rest == StringLookup.GetString(-1399672063);
      }

      return true;
   }

   public static List<BsonDocument> ParseDocumentList(string text)
   {
      // Only these four whitespace characters are trimmed. Other Unicode whitespace stays and
      // fails the bracket checks.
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
         // The error reports the index of the last character, which is the character expected to
         // be ']'.
         throw new FormatException(StringLookup.GetString(-1399676164) + (text.Length - 1) + StringLookup.GetString(-1399670158));
      }

      try
      {
         List<BsonDocument> list = new List<BsonDocument>();
         BsonArray bsonArray = BsonSerializer.Deserialize<BsonArray>(text);
         for (int num = 0; num < bsonArray.Count; num++)
         {
            // Every element must be a document. The first non-document element fails the whole
            // list and reports its index, and no partial list is returned.
            if (bsonArray[num].BsonType != BsonType.Document)
            {
               throw new FormatException(StringLookup.GetString(-1399676399) + num + StringLookup.GetString(-1399676370));
            }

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
   /// The declared type decides the mapping, not the value's runtime type. A mismatch throws
   /// InvalidCastException from the cast.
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
         // Decimal becomes Double, so digits beyond double precision are lost.
         return new BsonDouble(Convert.ToDouble((decimal)value));
      }

      if (type == typeof(double))
      {
         return new BsonDouble((double)value);
      }

      if (type == typeof(Guid))
      {
         // GUIDs are stored as strings, not as binary UUIDs.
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
         // The TimeSpan tick count becomes the raw 64-bit timestamp value.
         return new BsonTimestamp(((TimeSpan)value).Ticks);
      }

      if (type == typeof(ushort))
      {
         return new BsonInt32((ushort)value);
      }

      if (type == typeof(uint))
      {
         // uint can exceed int.MaxValue, for example 4294967295, so it goes to Int64.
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

      // Any other type is stored as its ToString text.
      return new BsonString(value.ToString());
   }
}
