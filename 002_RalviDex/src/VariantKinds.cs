using System;

/// <summary>
/// The variant kinds that SignedByteValue.AssignFrom reads. Each holds one value of its type; values
/// of other types are converted with Convert.ChangeType.
/// </summary>
internal abstract class VariantOf<T> : VariantBase
{
	private T value;

	protected VariantOf(int kind)
		: base(kind)
	{
	}

	protected T Get()
	{
		return value;
	}

	public override object GetValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		this.value = value is T ? (T)value : (T)Convert.ChangeType(value, typeof(T));
	}

	public override VariantBase Clone()
	{
		return (VariantBase)MemberwiseClone();
	}

	public override VariantBase AssignFrom(VariantBase source)
	{
		SetAttributes(source.GetAttributes());
		SetValue(source.GetValue());
		return this;
	}
}

internal sealed class IntPtrVariant : VariantOf<IntPtr>
{
	public IntPtrVariant() : base(0) {}

	public IntPtr GetIntPtr() { return Get(); }

	public override void SetValue(object value)
	{
		base.SetValue(value is IntPtr ? value : new IntPtr(Convert.ToInt64(value)));
	}
}

internal sealed class ByteVariant : VariantOf<byte>
{
	public ByteVariant() : base(1) {}

	public byte GetByte() { return Get(); }
}

internal sealed class Int16Variant : VariantOf<short>
{
	public Int16Variant() : base(3) {}

	public short GetInt16() { return Get(); }
}

internal sealed class DecimalVariant : VariantOf<decimal>
{
	public DecimalVariant() : base(7) {}

	public decimal GetDecimal() { return Get(); }
}

internal sealed class DoubleVariant : VariantOf<double>
{
	public DoubleVariant() : base(8) {}

	public double GetDouble() { return Get(); }
}

internal sealed class UInt32Variant : VariantOf<uint>
{
	public UInt32Variant() : base(12) {}

	public uint GetUInt32() { return Get(); }
}

internal sealed class UInt64Variant : VariantOf<ulong>
{
	public UInt64Variant() : base(13) {}

	public ulong GetUInt64() { return Get(); }
}

internal sealed class SingleVariant : VariantOf<float>
{
	public SingleVariant() : base(14) {}

	public float GetSingle() { return Get(); }
}

internal sealed class ObjectVariant : VariantOf<object>
{
	public ObjectVariant() : base(15) {}

	public object GetObject() { return Get(); }
}

internal sealed class UInt16Variant : VariantOf<ushort>
{
	public UInt16Variant() : base(16) {}

	public ushort GetUInt16() { return Get(); }
}

internal sealed class ArrayVariant : VariantOf<Array>
{
	public ArrayVariant() : base(19) {}

	public Array GetArray() { return Get(); }
}

/// <summary>Its raw value is the Guid's first eight bytes read as a number.</summary>
internal sealed class GuidVariant : VariantOf<Guid>
{
	public GuidVariant() : base(22) {}

	public long GetRawValue() { return BitConverter.ToInt64(Get().ToByteArray(), 0); }
}

/// <summary>Its raw value is the date's ticks.</summary>
internal sealed class DateVariant : VariantOf<DateTime>
{
	public DateVariant() : base(26) {}

	public long GetRawValue() { return Get().Ticks; }
}
