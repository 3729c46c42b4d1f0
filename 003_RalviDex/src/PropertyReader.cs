/*
 * Reads named settings from an ICustomReader and turns the stored text back into typed values in
 * the formats PropertyWriter produces. Scalar reads come in three shapes: a try-read that returns
 * bool and fills a ref, a read that returns a default when the name is missing, and a read that
 * throws PropertyIdentNotFoundException when it is missing. Nested items and lists start with
 * customReader.imethod_2, which yields a version and an element count. Each successful imethod_2
 * is paired with customReader.imethod_3 in a finally block. Numbers and dates are parsed with the
 * invariant culture, and strings may pass through the optional ISerializerFormat when decryption
 * is asked for.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

internal sealed class PropertyReader : IOptionsReader
{
    // Fields
    private readonly ICustomReader customReader;
    /// <summary>
    /// May be null; only decrypting reads need it, and they throw CryptorNotDefinedException when
    /// it is missing.
    /// </summary>
    private readonly ISerializerFormat format;

    // Methods
    public PropertyReader(ICustomReader customReader, ISerializerFormat format)
    {
        if (customReader == null)
        {
            throw new ArgumentNullException("customReader");
        }
        this.customReader = customReader;
        this.format = format;
    }

    public void imethod_0(IItemVisitor item, string name, bool required = false)
    {
        int version;
        int count;
        // If the name is absent, a required object throws ObjectIdentNotFoundException and an
        // optional one is returned untouched. If it is present, the stored version is handed to
        // item.LoadSettings, and imethod_3 runs even if loading throws.
        if (!this.customReader.imethod_2(name, out version, out count))
        {
            if (required)
            {
                throw new ObjectIdentNotFoundException(name);
            }
            return;
        }
        try
        {
            item.LoadSettings(this, version);
        }
        finally
        {
            this.customReader.imethod_3();
        }
    }

    public decimal imethod_24(string name)
    {
        string str;
        if (!this.customReader.imethod_4(name, out str))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        // Because the invariant culture is used, "1.5" parses the same under any locale.
        return Convert.ToDecimal(str, CultureInfo.InvariantCulture);
    }

    public short imethod_25(string name, short defaultValue)
    {
        return this.ReadInteger<short>(name, defaultValue);
    }

    public Guid imethod_26(string name)
    {
        // A missing value throws first; text that is not in a Guid layout throws from the Guid
        // constructor.
        return new Guid(this.imethod_5(name, false));
    }

    public byte imethod_27(string name, byte defaultValue)
    {
        return this.ReadInteger<byte>(name, defaultValue);
    }

    public void imethod_1<T>(IList<T> items, string name) where T: IItemVisitor, new()
    {
        // Clearing first means a missing list name leaves the caller's list empty rather than
        // keeping its old contents.
        items.Clear();
        int version;
        int count;
        if (this.customReader.imethod_2(name, out version, out count))
        {
            try
            {
                // The count comes from the stored header, and element i is read from ItemNames, so
                // the third element is "Item2". Elements whose entry is missing are still added as
                // freshly constructed T, because required is false.
                for (int i = 0; i < count; i++)
                {
                    T local = Activator.CreateInstance<T>();
                    this.imethod_0(local, ItemNames.GetItemName(i), false);
                    items.Add(local);
                }
            }
            finally
            {
                this.customReader.imethod_3();
            }
        }
    }

    public void imethod_2(IList<string> items, string name)
    {
        items.Clear();
        int version;
        int count;
        if (this.customReader.imethod_2(name, out version, out count))
        {
            try
            {
                for (int i = 0; i < count; i++)
                {
                    // A missing element becomes string.Empty, so the list length still equals the
                    // stored count.
                    string local = this.imethod_4(ItemNames.GetItemName(i), string.Empty, false);
                    items.Add(local);
                }
            }
            finally
            {
                this.customReader.imethod_3();
            }
        }
    }

    public bool imethod_3(string name, ref string value, bool decrypt = false)
    {
        string str;
        if (!this.customReader.imethod_4(name, out str))
        {
            // An absent name leaves value as the caller set it.
            return false;
        }
        // Null text skips decryption and is returned as null.
        if (decrypt && (str != null))
        {
            if (this.format == null)
            {
                throw new CryptorNotDefinedException();
            }
            // Only text for which format.imethod_2 returns true goes through format.imethod_0; any
            // other text is returned as stored.
            value = this.format.imethod_2(str) ? this.format.imethod_0(str) : str;
        }
        else
        {
            value = str;
        }
        return true;
    }

    public string imethod_4(string name, string defaultValue, bool decrypt = false)
    {
        string str = "";
        if (!this.imethod_3(name, ref str, decrypt))
        {
            return defaultValue;
        }
        return str;
    }

    public string imethod_5(string name, bool decrypt = false)
    {
        string str = "";
        if (!this.imethod_3(name, ref str, decrypt))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return str;
    }

    public bool imethod_6(string name, ref int value)
    {
        string str;
        if (!this.customReader.imethod_4(name, out str))
        {
            return false;
        }
        // Non-numeric text throws FormatException and out-of-range text throws OverflowException,
        // both from Convert.
        value = Convert.ToInt32(str, CultureInfo.InvariantCulture);
        return true;
    }

    public int imethod_7(string name, int defaultValue)
    {
        return this.ReadInteger<int>(name, defaultValue);
    }

    public int imethod_8(string name)
    {
        int num = 0;
        if (!this.imethod_6(name, ref num))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return num;
    }

    public uint imethod_9(string name, uint defaultValue)
    {
        return this.ReadInteger<uint>(name, defaultValue);
    }

    public long imethod_10(string name, long defaultValue)
    {
        return this.ReadInteger<long>(name, defaultValue);
    }

    private T ReadInteger<T>(string name, T defaultValue)
    {
        string str;
        // A missing name returns defaultValue before the type check, so an unsupported T only
        // throws once a value exists.
        if (!this.customReader.imethod_4(name, out str))
        {
            return defaultValue;
        }
        Type type = typeof(T);
        // Dispatches on T. For example, T=byte with "200" returns 200, while "300" throws
        // OverflowException. Boxing through object lets the concrete result be cast back to T.
        if (type == typeof(byte))
        {
            return (T) (object) Convert.ToByte(str, CultureInfo.InvariantCulture);
        }
        if (type == typeof(short))
        {
            return (T) (object) Convert.ToInt16(str, CultureInfo.InvariantCulture);
        }
        if (type == typeof(int))
        {
            return (T) (object) Convert.ToInt32(str, CultureInfo.InvariantCulture);
        }
        if (type == typeof(long))
        {
            return (T) (object) Convert.ToInt64(str, CultureInfo.InvariantCulture);
        }
        if (type == typeof(ushort))
        {
            return (T) (object) Convert.ToUInt16(str, CultureInfo.InvariantCulture);
        }
        if (type == typeof(uint))
        {
            return (T) (object) Convert.ToUInt32(str, CultureInfo.InvariantCulture);
        }
        if (type != typeof(ulong))
        {
            throw new UnsupportedIntegerTypeException(type);
        }
        return (T) (object) Convert.ToUInt64(str, CultureInfo.InvariantCulture);
    }

    public bool imethod_11(string name, ref double value)
    {
        string str;
        if (!this.customReader.imethod_4(name, out str))
        {
            return false;
        }
        value = Convert.ToDouble(str, CultureInfo.InvariantCulture);
        return true;
    }

    public bool imethod_12(string name)
    {
        bool flag = false;
        if (!this.imethod_13(name, ref flag))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return flag;
    }

    public bool imethod_13(string name, ref bool value)
    {
        int num = 0;
        if (!this.imethod_6(name, ref num))
        {
            return false;
        }
        // Only a stored 1 reads as true; 0, 2 or -1 all read as false. This matches the writer
        // storing 1 or 0.
        value = num == 1;
        return true;
    }

    public bool imethod_14(string name, bool defaultValue)
    {
        bool flag = false;
        if (!this.imethod_13(name, ref flag))
        {
            return defaultValue;
        }
        return flag;
    }

    public Color imethod_15(string name, Color defaultValue)
    {
        int num = 0;
        if (!this.imethod_6(name, ref num))
        {
            return defaultValue;
        }
        // The value is a signed ARGB integer; for example, -1 gives opaque white.
        return Color.FromArgb(num);
    }

    public bool imethod_16(string name, ref DateTime value)
    {
        // The pattern matches the one PropertyWriter.imethod_11 writes, so full timestamps
        // round-trip.
        return this.TryReadDate(name, "yyyy-MM-dd HH:mm:ss.FFFFFFF", ref value);
    }

    public DateTime imethod_18(string name, DateTime defaultValue)
    {
        DateTime time = default(DateTime);
        // Uses the date-only pattern that PropertyWriter.imethod_12 writes.
        if (!this.TryReadDate(name, "yyyy-MM-dd", ref time))
        {
            return defaultValue;
        }
        return time;
    }

    public DateTime imethod_19(string name)
    {
        DateTime time = default(DateTime);
        if (!this.imethod_16(name, ref time))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return time;
    }

    public DateTime imethod_17(string name, DateTime defaultValue)
    {
        DateTime time = default(DateTime);
        if (!this.imethod_16(name, ref time))
        {
            return defaultValue;
        }
        return time;
    }

    public TimeSpan imethod_20(string name, TimeSpan defaultValue)
    {
        // The value is stored as ticks, and a missing name yields defaultValue.Ticks, so the
        // default comes back unchanged; one second is 10,000,000 ticks.
        return new TimeSpan(this.imethod_10(name, defaultValue.Ticks));
    }

    public int imethod_21(string name, Type enumType)
    {
        string str;
        // Missing or empty text returns 0. Other text is parsed case-insensitively, and an unknown
        // name throws ArgumentException.
        if (this.customReader.imethod_4(name, out str) && (str.Length > 0))
        {
            return (int) Enum.Parse(enumType, str, true);
        }
        return 0;
    }

    public T imethod_22<T>(string name, T defaultValue)
    {
        string str;
        if (this.customReader.imethod_4(name, out str) && (str.Length > 0))
        {
            try
            {
                // Unknown names, and a T that is not an enum, both raise ArgumentException, which
                // the catch turns into defaultValue.
                return (T) Enum.Parse(typeof(T), str, true);
            }
            catch (ArgumentException)
            {
            }
        }
        return defaultValue;
    }

    public T imethod_23<T>(string name)
    {
        string str;
        if (!this.customReader.imethod_4(name, out str) || (str.Length == 0))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return (T) Enum.Parse(typeof(T), str, true);
    }

    private bool TryReadDate(string name, string pattern, ref DateTime value)
    {
        string text;
        if (!this.customReader.imethod_4(name, out text))
        {
            return false;
        }
        DateTime parsed;
        // An exact match on the pattern comes first. Any other layout goes to Convert.ToDateTime,
        // which throws FormatException if it cannot read the text.
        if (DateTime.TryParseExact(text, pattern, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
        {
            value = parsed;
        }
        else
        {
            value = Convert.ToDateTime(text, CultureInfo.InvariantCulture);
        }
        return true;
    }
}
