/*
 * A variant holding one sbyte, created with kind 17. SetValue and AssignFrom convert other values
 * into it, and Clone copies both the value and the attributes.
 */
using System;

internal sealed class SignedByteValue : VariantBase
{
	private sbyte signedByte;

	public SignedByteValue()
		: base(17)
	{
	}

	public sbyte GetSignedByte()
	{
		return signedByte;
	}

	public void SetSignedByte(sbyte value)
	{
		signedByte = value;
	}

	public override object GetValue()
	{
		return GetSignedByte();
	}

	/// <summary>
	/// Integer and floating types are narrowed by explicit cast, so in an unchecked context int 200
	/// becomes -56. All other values, including sbyte, strings and decimals, go through
	/// Convert.ToSByte, which throws on overflow or bad format.
	/// </summary>
	public override void SetValue(object value)
	{
		if (value is byte)
		{
			SetSignedByte((sbyte)(byte)value);
			return;
		}
		if (value is short)
		{
			SetSignedByte((sbyte)(short)value);
			return;
		}
		if (value is int)
		{
			SetSignedByte((sbyte)(int)value);
			return;
		}
		if (value is long)
		{
			SetSignedByte((sbyte)(long)value);
			return;
		}
		if (value is ushort)
		{
			SetSignedByte((sbyte)(ushort)value);
			return;
		}
		if (value is uint)
		{
			SetSignedByte((sbyte)(uint)value);
			return;
		}
		if (value is ulong)
		{
			SetSignedByte((sbyte)(ulong)value);
			return;
		}
		if (value is float)
		{
			SetSignedByte((sbyte)(float)value);
			return;
		}
		if (value is double)
		{
			SetSignedByte((sbyte)(double)value);
			return;
		}
		SetSignedByte(Convert.ToSByte(value));
	}

	public override VariantBase Clone()
	{
		SignedByteValue copy = new SignedByteValue();
		copy.SetSignedByte(signedByte);
		copy.SetAttributes(GetAttributes());
		return copy;
	}

	/// <summary>
	/// Attributes are copied before the switch, so they are already replaced when an unlisted kind
	/// throws ArgumentOutOfRangeException. The kind selects the source's concrete type for the
	/// conversion. Decimal, object and array kinds use Convert.ToSByte and throw on overflow, while
	/// the others narrow by cast. Returns this.
	/// </summary>
	public override VariantBase AssignFrom(VariantBase source)
	{
		SetAttributes(source.GetAttributes());
		switch (source.GetKind())
		{
			case 0:
				SetSignedByte((sbyte)((IntPtrVariant)source).GetIntPtr().ToInt64());
				break;
			case 1:
				SetSignedByte((sbyte)((ByteVariant)source).GetByte());
				break;
			case 3:
				SetSignedByte((sbyte)((Int16Variant)source).GetInt16());
				break;
			case 7:
				SetSignedByte(Convert.ToSByte(((DecimalVariant)source).GetDecimal()));
				break;
			case 8:
				SetSignedByte((sbyte)((DoubleVariant)source).GetDouble());
				break;
			case 12:
				SetSignedByte((sbyte)((UInt32Variant)source).GetUInt32());
				break;
			case 13:
				SetSignedByte((sbyte)((UInt64Variant)source).GetUInt64());
				break;
			case 14:
				SetSignedByte((sbyte)((SingleVariant)source).GetSingle());
				break;
			case 15:
				SetSignedByte(Convert.ToSByte(((ObjectVariant)source).GetObject()));
				break;
			case 16:
				SetSignedByte((sbyte)((UInt16Variant)source).GetUInt16());
				break;
			case 17:
				SetSignedByte(((SignedByteValue)source).GetSignedByte());
				break;
			case 19:
				SetSignedByte(Convert.ToSByte(((ArrayVariant)source).GetArray()));
				break;
			case 22:
				SetSignedByte((sbyte)((GuidVariant)source).GetRawValue());
				break;
			case 26:
				SetSignedByte((sbyte)((DateVariant)source).GetRawValue());
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
