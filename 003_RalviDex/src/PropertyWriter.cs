/*
 * Turns typed values into text and hands them by name to an ICustomWriter, in formats
 * PropertyReader parses back. Numbers use the invariant culture, booleans become 1 or 0, colours
 * their ARGB integer, time spans their ticks, and dates fixed patterns. A nested item is written
 * between customWriter.imethod_3 and imethod_4, with the version taken from its
 * OptionsVersionAttribute. A list is written between imethod_5, which receives its count, and
 * imethod_6, with its elements named through ItemNames. Encryption is optional and goes through
 * ISerializerFormat.imethod_1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

internal sealed class PropertyWriter : IOptionsWriter
{
    // Fields
    private readonly ICustomWriter customWriter;
    /// <summary>
    /// May be null; only writes with encrypt set need it.
    /// </summary>
    private readonly ISerializerFormat format;

    // Methods
    public PropertyWriter(ICustomWriter customWriter, ISerializerFormat format)
    {
        if (customWriter == null)
        {
            throw new ArgumentNullException("customWriter");
        }
        this.customWriter = customWriter;
        this.format = format;
    }

    public void imethod_0(string name, IItemVisitor item)
    {
        int version;
        // The version comes from the runtime type, so a subclass's attribute counts, not the
        // declared T.
        GetOptionsVersion(item.GetType(), out version);
        // imethod_3 opens the item's block and imethod_4 closes it, with SaveSettings writing the
        // item's properties in between.
        this.customWriter.imethod_3(name, version);
        item.SaveSettings(this);
        this.customWriter.imethod_4();
    }

    public void imethod_1<T>(string name, IList<T> items) where T: IItemVisitor
    {
        // The count written here is what PropertyReader loops over when it reads the list back.
        this.customWriter.imethod_5(name, items.Count);
        for (int i = 0; i < items.Count; i++)
        {
            this.imethod_0(ItemNames.GetItemName(i), items[i]);
        }
        this.customWriter.imethod_6();
    }

    public void imethod_2(string name, IList<string> items)
    {
        this.customWriter.imethod_5(name, items.Count);
        for (int i = 0; i < items.Count; i++)
        {
            // Strings are stored unencrypted under Item0, Item1 and so on.
            this.imethod_3(ItemNames.GetItemName(i), items[i], false);
        }
        this.customWriter.imethod_6();
    }

    public void imethod_3(string name, string value, bool encrypt = false)
    {
        // A null value skips encryption and is passed through as null.
        if (encrypt && (value != null))
        {
            if (this.format == null)
            {
                throw new CryptorNotDefinedException();
            }
            this.customWriter.imethod_2(name, this.format.imethod_1(value));
        }
        else
        {
            this.customWriter.imethod_2(name, value);
        }
    }

    public void imethod_4(string name, string value, bool skipEmpty, bool encrypt = false)
    {
        // With skipEmpty, null or "" writes nothing, so the reader later falls back to its own
        // default.
        if (!skipEmpty || !string.IsNullOrEmpty(value))
        {
            this.imethod_3(name, value, encrypt);
        }
    }

    public void imethod_5(string name, int value, bool skipZero)
    {
        // A skipped zero writes nothing, so on reading it becomes whatever default the caller
        // passes, not necessarily 0.
        if (!skipZero || (value != 0))
        {
            this.WriteInteger(name, value);
        }
    }

    public void imethod_6(string name, uint value, bool skipZero)
    {
        if (!skipZero || (value != 0))
        {
            this.WriteInteger(name, value);
        }
    }

    public void imethod_7(string name, long value, bool skipZero)
    {
        if (!skipZero || (value != 0L))
        {
            this.WriteInteger(name, value);
        }
    }

    public void imethod_8(string name, double value, bool skipZero)
    {
        if (!skipZero || (value != 0.0))
        {
            // The invariant culture keeps the decimal point fixed, so 1.5 is stored as "1.5" under
            // any locale.
            this.imethod_3(name, value.ToString(CultureInfo.InvariantCulture), false);
        }
    }

    public void imethod_9(string name, bool value)
    {
        // PropertyReader.imethod_13 maps only 1 back to true.
        this.imethod_5(name, value ? 1 : 0, false);
    }

    public void imethod_10(string name, Color value)
    {
        // ToArgb gives a signed integer; opaque white is stored as -1.
        this.imethod_5(name, value.ToArgb(), false);
    }

    public void imethod_11(string name, DateTime value)
    {
        this.imethod_3(name, value.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture), false);
    }

    public void imethod_12(string name, DateTime value)
    {
        this.imethod_3(name, value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), false);
    }

    public void imethod_13(string name, TimeSpan value)
    {
        // One second is stored as "10000000".
        this.imethod_7(name, value.Ticks, false);
    }

    public void imethod_14(string name, object value)
    {
        // No culture is passed, so formattable values follow the current culture, and a null value
        // throws NullReferenceException.
        this.imethod_3(name, value.ToString(), false);
    }

    public void imethod_15(string name, decimal value)
    {
        this.imethod_3(name, value.ToString(CultureInfo.InvariantCulture), false);
    }

    public void imethod_16(string name, Guid value)
    {
        this.imethod_3(name, value.ToString(), false);
    }

    /// <summary>
    /// Only boxed short, int, long, ushort, uint and ulong are accepted; anything else, byte
    /// included, throws UnsupportedIntegerTypeException.
    /// </summary>
    private void WriteInteger(string name, object value)
    {
        if (value is short)
        {
            this.customWriter.imethod_2(name, ((short) value).ToString(CultureInfo.InvariantCulture));
        }
        else if (value is int)
        {
            this.customWriter.imethod_2(name, ((int) value).ToString(CultureInfo.InvariantCulture));
        }
        else if (value is long)
        {
            this.customWriter.imethod_2(name, ((long) value).ToString(CultureInfo.InvariantCulture));
        }
        else if (value is ushort)
        {
            this.customWriter.imethod_2(name, ((ushort) value).ToString(CultureInfo.InvariantCulture));
        }
        else if (value is uint)
        {
            this.customWriter.imethod_2(name, ((uint) value).ToString(CultureInfo.InvariantCulture));
        }
        else
        {
            if (!(value is ulong))
            {
                throw new UnsupportedIntegerTypeException(value);
            }
            this.customWriter.imethod_2(name, ((ulong) value).ToString(CultureInfo.InvariantCulture));
        }
    }

    private static void GetOptionsVersion(Type type, out int version)
    {
        // inherit is false, so an attribute placed only on a base class is ignored and the version
        // is 0.
        object[] customAttributes = type.GetCustomAttributes(typeof(OptionsVersionAttribute), false);
        version = (customAttributes.Length > 0) ? ((OptionsVersionAttribute) customAttributes[0]).GetVersion() : 0;
    }
}

internal static class ItemNames
{
    // Methods
    internal static string GetItemName(int index)
    {
        // For example, index 2 gives "Item2"; both the writer and the reader use this to name list
        // elements.
        return ("Item" + IndexToString(index));
    }

    internal static string IndexToString(int index)
    {
        return index.ToString(CultureInfo.InvariantCulture);
    }

    internal static int StringToIndex(string text)
    {
        return Convert.ToInt32(text, CultureInfo.InvariantCulture);
    }
}
