/*
 * Writes named setting values of many types, mostly by formatting them with the invariant culture
 * and passing the text on. The text goes either straight to the status view through SetStatus, or
 * through SetStringFlag, SetIntFlag or SetLongFlag. A nested entity is written by placing its own
 * SaveTo(this) call between SetProgress and Reset on the view. A list places its per-item writes
 * between SetCount and Close, so the writes for the inner values fall inside that bracket. List
 * items are keyed by PrefixFormatting.FormatPrefixed of their index, not by a name. Strings can be
 * encrypted only when a transformer was supplied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

internal sealed class ArgumentWriter : ISettingsWriter
{
    private readonly IStatusView2 statusView;
    /// <summary>
    /// May be null: the constructor checks only the status view, and the transformer is needed only
    /// when WriteString is asked to transform a non-null value.
    /// </summary>
    private readonly IStringSettings transformer;

    public ArgumentWriter(IStatusView2 statusView, IStringSettings transformer)
    {
        if (statusView == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399675588));
        }
        this.statusView = statusView;
        this.transformer = transformer;
    }

    public void WriteObject(string name, IEntityWriter value)
    {
        // The priority comes from a PriorityAttribute on the value's runtime type, or is 0 when
        // the type has none.
        GetPriority(value.GetType(), out int priority);
        this.statusView.SetProgress(name, priority);
        // SaveTo writes the object's members back through this writer, so their writes land
        // between SetProgress and the Reset below.
        value.SaveTo(this);
        this.statusView.Reset();
    }

    public void WriteObjectList<T>(string name, IList<T> items) where T : IEntityWriter
    {
        // The count is announced before any item, so an empty list still produces SetCount with 0
        // followed directly by Close.
        this.statusView.SetCount(name, items.Count);
        for (int i = 0; i < items.Count; i++)
        {
            // Item keys depend only on the index, e.g. the first two items get FormatPrefixed(0)
            // and FormatPrefixed(1); the list name appears only in SetCount.
            this.SetParameter(PrefixFormatting.FormatPrefixed(i), items[i]);
        }
        this.statusView.Close();
    }

    public void WriteStringList(string name, IList<string> items)
    {
        this.statusView.SetCount(name, items.Count);
        for (int i = 0; i < items.Count; i++)
        {
            this.SetStringFlag(PrefixFormatting.FormatPrefixed(i), items[i], false);
        }
        this.statusView.Close();
    }

    public void WriteString(string name, string value, bool transform = false)
    {
        // A null value is never encrypted, even with transform set, so it is passed through
        // unchanged and a missing transformer is not an error in that case.
        if (transform && value != null)
        {
            if (this.transformer == null)
            {
                throw new CryptorNotDefinedException();
            }
            this.statusView.SetStatus(name, this.transformer.Encrypt(value));
            return;
        }
        this.statusView.SetStatus(name, value);
    }

    public void WriteStringIfNotEmpty(string name, string value, bool skipEmpty, bool transform = false)
    {
        // Writes when skipping is off or the value has text; with skipEmpty true, both null and
        // empty strings are dropped.
        if (!skipEmpty || !string.IsNullOrEmpty(value))
        {
            this.SetStringFlag(name, value, transform);
        }
    }

    public void WriteInt(string name, int value, bool skipZero)
    {
        // With skipZero set, a zero is left out entirely rather than written as 0.
        if (!skipZero || value != 0)
        {
            this.WriteNumber(name, value);
        }
    }

    public void WriteUInt(string name, uint value, bool skipZero)
    {
        if (!skipZero || value != 0u)
        {
            this.WriteNumber(name, value);
        }
    }

    public void WriteLong(string name, long value, bool skipZero)
    {
        if (!skipZero || value != 0L)
        {
            this.WriteNumber(name, value);
        }
    }

    public void WriteDouble(string name, double value, bool skipZero)
    {
        if (!skipZero || value != 0d)
        {
            // Doubles bypass WriteNumber and are written as invariant-culture text, so 1.5 becomes
            // "1.5" whatever the current culture is; -0.0 also compares equal to zero and is
            // skipped under skipZero.
            this.SetStringFlag(name, value.ToString(CultureInfo.InvariantCulture), false);
        }
    }

    public void WriteBool(string name, bool value)
    {
        // Booleans are stored as the integers 1 and 0.
        this.SetIntFlag(name, value ? 1 : 0, false);
    }

    public void WriteColor(string name, Color value)
    {
        // A colour is stored as one packed ARGB integer, e.g. opaque red (A 255, R 255, G 0, B 0)
        // becomes -65536.
        this.SetIntFlag(name, value.ToArgb(), false);
    }

    public void WriteDateTime(string name, DateTime value)
    {
        // Uses the invariant culture with a format string from the lookup table; WriteDate below
        // uses a different lookup key.
        this.SetStringFlag(name, value.ToString(StringLookup.GetString(-1399675647), CultureInfo.InvariantCulture), false);
    }

    public void WriteDate(string name, DateTime value)
    {
        this.SetStringFlag(name, value.ToString(StringLookup.GetString(-1399675613), CultureInfo.InvariantCulture), false);
    }

    public void WriteTimeSpan(string name, TimeSpan value)
    {
        // A TimeSpan is stored as its tick count, at 10,000,000 ticks per second, so 1.5 seconds
        // becomes 15000000.
        this.SetLongFlag(name, value.Ticks, false);
    }

    public void WriteObjectValue(string name, object value)
    {
        // Uses the object's own ToString with no culture argument; a null value throws a
        // NullReferenceException here.
        this.SetStringFlag(name, value.ToString(), false);
    }

    public void WriteDecimal(string name, decimal value)
    {
        this.SetStringFlag(name, value.ToString(CultureInfo.InvariantCulture), false);
    }

    public void WriteGuid(string name, Guid value)
    {
        this.SetStringFlag(name, value.ToString(), false);
    }

    /// <summary>
    /// Accepts only the six boxed integer types checked below; any other boxed type raises
    /// TypeMismatchException. In this class it is reached only with int, uint and long.
    /// </summary>
    private void WriteNumber(string name, object value)
    {
        if (value is short shortValue)
        {
            this.statusView.SetStatus(name, shortValue.ToString(CultureInfo.InvariantCulture));
            return;
        }
        if (value is int intValue)
        {
            this.statusView.SetStatus(name, intValue.ToString(CultureInfo.InvariantCulture));
            return;
        }
        if (value is long longValue)
        {
            this.statusView.SetStatus(name, longValue.ToString(CultureInfo.InvariantCulture));
            return;
        }
        if (value is ushort ushortValue)
        {
            this.statusView.SetStatus(name, ushortValue.ToString(CultureInfo.InvariantCulture));
            return;
        }
        if (value is uint uintValue)
        {
            this.statusView.SetStatus(name, uintValue.ToString(CultureInfo.InvariantCulture));
            return;
        }
        if (value is ulong ulongValue)
        {
            this.statusView.SetStatus(name, ulongValue.ToString(CultureInfo.InvariantCulture));
            return;
        }
        throw new TypeMismatchException(value);
    }

    private static void GetPriority(Type type, out int priority)
    {
        object[] attributes = type.GetCustomAttributes(typeof(PriorityAttribute), false);
        // Only the first PriorityAttribute is read, and attributes inherited from base types are
        // not considered because inherit is false.
        priority = attributes.Length != 0 ? ((PriorityAttribute)attributes[0]).GetPriority() : 0;
    }
}
