/*
 * Reads typed settings by key from a ReaderBase, which yields each value as text or as a nested
 * range. Scalars are parsed with the invariant culture. Depending on the method, a missing key
 * gives false, a default or a ParseException. Nested objects and lists enter a range with
 * TryParseRange and call Rewind in a finally block, so each entered range is rewound even when
 * loading throws. Strings may be decrypted through an optional IStringSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

internal sealed partial class SettingsReader : ISettingsStore
{
	private readonly ReaderBase reader;

	/// <summary>
	/// This may be null; only reads that ask to decode need it.
	/// </summary>
	private readonly IStringSettings transformer;

	public SettingsReader(ReaderBase reader, IStringSettings transformer)
	{
		if (reader == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399675394));
		}
		this.reader = reader;
		this.transformer = transformer;
	}

	public void ReadObject(IEntityWriter sink, string key, bool required = false)
	{
		// A missing key is ignored unless required is true, in which case ProcessingException is
		// thrown.
		if (!reader.TryParseRange(key, out var start, out var count))
		{
			if (required)
			{
				throw new ProcessingException(key);
			}
			return;
		}
		try
		{
			sink.LoadFrom(this, start);
		}
		finally
		{
			reader.Rewind();
		}
	}

	public decimal ReadDecimal(string key)
	{
		if (!reader.TryParseName(key, out var text))
		{
			throw new ParseException(key);
		}
		// Bad text raises Convert's FormatException or OverflowException rather than
		// ParseException.
		return Convert.ToDecimal(text, CultureInfo.InvariantCulture);
	}

	public Guid ReadGuid(string key)
	{
		// A missing key throws ParseException, and text that is not a GUID throws from the Guid
		// constructor.
		return new Guid(ReadString(key, false));
	}

	public void ReadObjectList<T>(IList<T> list, string key) where T : IEntityWriter, new()
	{
		// The list is cleared first, so a missing key leaves it empty. Elements are read under
		// keys FormatPrefixed(0) to FormatPrefixed(count - 1), and each element enters its own
		// range.
		list.Clear();
		if (!reader.TryParseRange(key, out var start, out var count))
		{
			return;
		}
		try
		{
			for (int i = 0; i < count; i = checked(i + 1))
			{
				T item = new T();
				ReadObject(item, PrefixFormatting.FormatPrefixed(i));
				list.Add(item);
			}
		}
		finally
		{
			reader.Rewind();
		}
	}

	public void ReadStringList(IList<string> list, string key)
	{
		list.Clear();
		if (!reader.TryParseRange(key, out var start, out var count))
		{
			return;
		}
		try
		{
			for (int i = 0; i < count; i = checked(i + 1))
			{
				// Missing elements become empty strings rather than failing the whole list.
				string item = ReadStringOrDefault(PrefixFormatting.FormatPrefixed(i), string.Empty, false);
				list.Add(item);
			}
		}
		finally
		{
			reader.Rewind();
		}
	}

	/// <summary>
	/// On a missing key, value is left unchanged. With decode set, non-null text goes through the
	/// transformer only when IsEncrypted reports true; other text passes through as read.
	/// </summary>
	public bool TryReadString(string key, ref string value, bool decode = false)
	{
		if (!reader.TryParseName(key, out var text))
		{
			return false;
		}
		if (decode && text != null)
		{
			if (transformer == null)
			{
				throw new CryptorNotDefinedException();
			}
			value = (transformer.IsEncrypted(text) ? transformer.Decrypt(text) : text);
		}
		else
		{
			value = text;
		}
		return true;
	}

	public string ReadStringOrDefault(string key, string defaultValue, bool decode = false)
	{
		string text = string.Empty;
		if (!TryReadString(key, ref text, decode))
		{
			return defaultValue;
		}
		return text;
	}

	public string ReadString(string key, bool decode = false)
	{
		string text = string.Empty;
		if (!TryReadString(key, ref text, decode))
		{
			throw new ParseException(key);
		}
		return text;
	}

	public bool TryReadInt(string key, ref int value)
	{
		if (!reader.TryParseName(key, out var text))
		{
			return false;
		}
		value = Convert.ToInt32(text, CultureInfo.InvariantCulture);
		return true;
	}

	public int ReadInt(string key)
	{
		int num = 0;
		if (!TryReadInt(key, ref num))
		{
			throw new ParseException(key);
		}
		return num;
	}

	public int ReadInt32(string key, int defaultValue) => ReadNumber(key, defaultValue);

	public uint ReadUInt32(string key, uint defaultValue) => ReadNumber(key, defaultValue);

	public long ReadInt64(string key, long defaultValue) => ReadNumber(key, defaultValue);

	public short ReadInt16(string key, short defaultValue) => ReadNumber(key, defaultValue);

	public byte ReadByte(string key, byte defaultValue) => ReadNumber(key, defaultValue);

	/// <summary>
	/// Picks the Convert method that matches T. A missing key returns the default even for an
	/// unsupported T, but found text with any other T throws TypeMismatchException. ReadByte on
	/// "300" throws OverflowException.
	/// </summary>
	private T ReadNumber<T>(string key, T defaultValue)
	{
		if (!reader.TryParseName(key, out var text))
		{
			return defaultValue;
		}

		Type typeFromHandle = typeof(T);
		return typeFromHandle == typeof(byte) ? (T)Convert.ChangeType(Convert.ToByte(text, CultureInfo.InvariantCulture), typeFromHandle)
			: typeFromHandle == typeof(short) ? (T)Convert.ChangeType(Convert.ToInt16(text, CultureInfo.InvariantCulture), typeFromHandle)
			: typeFromHandle == typeof(int) ? (T)Convert.ChangeType(Convert.ToInt32(text, CultureInfo.InvariantCulture), typeFromHandle)
			: typeFromHandle == typeof(long) ? (T)Convert.ChangeType(Convert.ToInt64(text, CultureInfo.InvariantCulture), typeFromHandle)
			: typeFromHandle == typeof(ushort) ? (T)Convert.ChangeType(Convert.ToUInt16(text, CultureInfo.InvariantCulture), typeFromHandle)
			: typeFromHandle == typeof(uint) ? (T)Convert.ChangeType(Convert.ToUInt32(text, CultureInfo.InvariantCulture), typeFromHandle)
			: typeFromHandle == typeof(ulong) ? (T)Convert.ChangeType(Convert.ToUInt64(text, CultureInfo.InvariantCulture), typeFromHandle) : throw new TypeMismatchException(typeFromHandle);
	}

	public bool TryReadDouble(string key, ref double value)
	{
		if (!reader.TryParseName(key, out var text))
		{
			return false;
		}
		value = Convert.ToDouble(text, CultureInfo.InvariantCulture);
		return true;
	}

	public bool ReadBool(string key)
	{
		bool b = false;
		if (!TryReadBool(key, ref b))
		{
			throw new ParseException(key);
		}
		return b;
	}

	/// <summary>
	/// Booleans are stored as integers and only 1 reads as true: "0" and "2" both give false, and
	/// non-numeric text throws from Convert.
	/// </summary>
	public bool TryReadBool(string key, ref bool value)
	{
		int c = 0;
		if (!TryReadInt(key, ref c))
		{
			return false;
		}
		value = c == 1;
		return true;
	}

	public bool ReadBoolOrDefault(string key, bool defaultValue)
	{
		bool c = false;
		if (!TryReadBool(key, ref c))
		{
			return defaultValue;
		}
		return c;
	}

	public Color ReadColor(string key, Color defaultValue)
	{
		int c = 0;
		if (!TryReadInt(key, ref c))
		{
			return defaultValue;
		}
		// The stored integer is taken as packed ARGB.
		return Color.FromArgb(c);
	}

	public bool TryReadDateTime(string key, ref DateTime value)
	{
		return TryGetDateTime(key, StringLookup.GetString(-1399675647), ref value);
	}

	public DateTime ReadDateOrDefault(string key, DateTime defaultValue)
	{
		DateTime result = default(DateTime);
		// This uses a different looked-up format string than TryReadDateTime.
		if (!TryGetDateTime(key, StringLookup.GetString(-1399675613), ref result))
		{
			return defaultValue;
		}
		return result;
	}

	public DateTime ReadDateTime(string key)
	{
		DateTime result = default(DateTime);
		if (!TryReadDateTime(key, ref result))
		{
			throw new ParseException(key);
		}
		return result;
	}

	public DateTime ReadDateTimeOrDefault(string key, DateTime defaultValue)
	{
		DateTime result = default(DateTime);
		if (!TryReadDateTime(key, ref result))
		{
			return defaultValue;
		}
		return result;
	}

	public TimeSpan ReadTimeSpan(string key, TimeSpan defaultValue)
	{
		// The value is stored as ticks; when the key is missing, the default's ticks pass through.
		return new TimeSpan(ReadInt64(key, defaultValue.Ticks));
	}

	public int ReadEnumInt(string key, Type enumType)
	{
		// Missing or empty text gives 0 instead of an exception; an unknown name throws from
		// Enum.Parse.
		if (!reader.TryParseName(key, out var text) || text.Length <= 0)
		{
			return 0;
		}
		return (int)Enum.Parse(enumType, text, ignoreCase: true);
	}

	public TEnum ReadEnumOrDefault<TEnum>(string key, TEnum defaultValue)
	{
		// The ArgumentException for an unknown name is swallowed and the default is returned.
		if (reader.TryParseName(key, out var text) && text.Length > 0)
		{
			try
			{
				return (TEnum)Enum.Parse(typeof(TEnum), text, ignoreCase: true);
			}
			catch (ArgumentException)
			{
			}
		}
		return defaultValue;
	}

	public TEnum ReadEnum<TEnum>(string key)
	{
		// Missing, null or empty text throws ParseException.
		if (!reader.TryParseName(key, out string text) || text == null || text.Length == 0)
		{
			throw new ParseException(key);
		}
		return (TEnum)Enum.Parse(typeof(TEnum), text, ignoreCase: true);
	}

	/// <summary>
	/// The exact format is tried first; otherwise Convert.ToDateTime parses the text more loosely
	/// and throws if it cannot. As a result, a found key never returns false.
	/// </summary>
	private bool TryGetDateTime(string key, string format, ref DateTime value)
	{
		if (!reader.TryParseName(key, out var text))
		{
			return false;
		}
		if (DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result))
		{
			value = result;
		}
		else
		{
			value = Convert.ToDateTime(text, CultureInfo.InvariantCulture);
		}
		return true;
	}
}
