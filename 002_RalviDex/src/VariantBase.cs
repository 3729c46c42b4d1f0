/// <summary>
/// A typed value under a numeric kind (SignedByteValue is kind 17), with attribute bits copied along
/// with the value.
/// </summary>
internal abstract class VariantBase
{
	private readonly int kind;
	private int attributes;

	protected VariantBase(int kind)
	{
		this.kind = kind;
	}

	public int GetKind()
	{
		return kind;
	}

	public int GetAttributes()
	{
		return attributes;
	}

	public void SetAttributes(int value)
	{
		attributes = value;
	}

	public abstract object GetValue();

	public abstract void SetValue(object value);

	public abstract VariantBase Clone();

	/// <summary>Takes the value of another variant, converting from its kind.</summary>
	public abstract VariantBase AssignFrom(VariantBase source);
}
