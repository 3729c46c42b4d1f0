using System;
using System.Collections.Generic;
using System.Globalization;
using MongoDB.Bson;

/// <summary>
/// How BsonConverter's JSON text shows dates: in UTC, in local time, or in local standard time
/// (daylight saving ignored) with its offset.
/// </summary>
public enum JsonDateTimeFormat
{
	RoundTripDateTimeString,
	RoundTripLocalDateTimeString,
	RoundTripDateTimeOffsetString
}

/// <summary>
/// The driver's JSON writer settings plus the date format BsonConverter picks. The driver writes
/// dates in UTC only, so JsonWriterSettingsExtensions.ToJson applies the other two formats.
/// </summary>
public class JsonWriterSettings : MongoDB.Bson.IO.JsonWriterSettings
{
	public JsonDateTimeFormat DateTimeFormat { get; set; }
}

/// <summary>
/// ToJson for BsonConverter's settings: UTC goes straight to the driver; for the local formats the
/// dates are swapped for unique string marks, the driver writes the rest, and each mark is then
/// replaced by the date in the chosen format (ISODate("...") in shell mode, { "$date" : "..." }
/// otherwise).
/// </summary>
internal static class JsonWriterSettingsExtensions
{
	public static string ToJson(this BsonDocument document, JsonWriterSettings settings)
	{
		return ToJson((BsonValue)document, settings);
	}

	public static string ToJson(this BsonValue value, JsonWriterSettings settings)
	{
		if (settings.DateTimeFormat == JsonDateTimeFormat.RoundTripDateTimeString)
		{
			return BsonExtensionMethods.ToJson(value, settings);
		}
		List<BsonDateTime> dates = new List<BsonDateTime>();
		string mark = "__date_" + Guid.NewGuid().ToString("N") + "_";
		BsonValue marked = Mark(value, dates, mark);
		string json = BsonExtensionMethods.ToJson(marked, settings);
		for (int i = 0; i < dates.Count; i++)
		{
			json = json.Replace("\"" + mark + i.ToString(CultureInfo.InvariantCulture) + "_\"", FormatDate(dates[i], settings));
		}
		return json;
	}

	/// <summary>
	/// Copies documents, arrays and scopes down to their dates; other values are shared, not
	/// copied. Duplicate field names are kept as they are.
	/// </summary>
	private static BsonValue Mark(BsonValue value, List<BsonDateTime> dates, string mark)
	{
		switch (value.BsonType)
		{
		case BsonType.DateTime:
			dates.Add(value.AsBsonDateTime);
			return new BsonString(mark + (dates.Count - 1).ToString(CultureInfo.InvariantCulture) + "_");
		case BsonType.Document:
		{
			BsonDocument copy = new BsonDocument { AllowDuplicateNames = true };
			foreach (BsonElement element in value.AsBsonDocument)
			{
				copy.Add(new BsonElement(element.Name, Mark(element.Value, dates, mark)));
			}
			return copy;
		}
		case BsonType.Array:
		{
			BsonArray copy = new BsonArray();
			foreach (BsonValue item in value.AsBsonArray)
			{
				copy.Add(Mark(item, dates, mark));
			}
			return copy;
		}
		case BsonType.JavaScriptWithScope:
		{
			BsonJavaScriptWithScope code = value.AsBsonJavaScriptWithScope;
			return new BsonJavaScriptWithScope(code.Code, (BsonDocument)Mark(code.Scope, dates, mark));
		}
		default:
			return value;
		}
	}

	/// <summary>
	/// Same text as BsonConverter.FormatDateTime: "FFF" drops trailing zero digits and "K" gives
	/// "Z" or the offset. Dates outside DateTime's range are left to the driver.
	/// </summary>
	private static string FormatDate(BsonDateTime date, JsonWriterSettings settings)
	{
		if (!date.IsValidDateTime)
		{
			return BsonExtensionMethods.ToJson(date, settings);
		}
		DateTime utc = date.ToUniversalTime();
		string text;
		if (settings.DateTimeFormat == JsonDateTimeFormat.RoundTripLocalDateTimeString)
		{
			text = utc.ToLocalTime().ToString("yyyy-MM-ddTHH:mm:ss.FFFK", CultureInfo.InvariantCulture);
		}
		else
		{
			text = new DateTimeOffset(utc).ToOffset(TimeZoneInfo.Local.BaseUtcOffset).ToString("yyyy-MM-ddTHH:mm:ss.FFFK", CultureInfo.InvariantCulture);
		}
		if (settings.OutputMode == MongoDB.Bson.IO.JsonOutputMode.Shell)
		{
			return "ISODate(\"" + text + "\")";
		}
		return "{ \"$date\" : \"" + text + "\" }";
	}
}
