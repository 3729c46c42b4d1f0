using System;

/// <summary>
/// A parsed registration key: holder, kind, edition and the date that ends the licence (time-limited
/// keys) or its maintenance (perpetual keys). Only KeyValidator makes valid ones, from a signed key.
/// </summary>
internal class LicenseKey
{
	private static readonly LicenseKey invalid = new LicenseKey(false, string.Empty, LicenseKind.Perpetual, LicenseEdition.Professional, DateTime.MinValue);

	private readonly bool valid;

	private readonly string ownerName;

	private readonly LicenseKind kind;

	private readonly LicenseEdition edition;

	private readonly DateTime expirationDate;

	private LicenseKey(bool valid, string ownerName, LicenseKind kind, LicenseEdition edition, DateTime expirationDate)
	{
		this.valid = valid;
		this.ownerName = ownerName;
		this.kind = kind;
		this.edition = edition;
		this.expirationDate = expirationDate;
	}

	public static LicenseKey Invalid
	{
		get { return LicenseKey.invalid; }
	}

	internal static LicenseKey Create(string ownerName, LicenseKind kind, LicenseEdition edition, DateTime expirationDate)
	{
		return new LicenseKey(true, ownerName, kind, edition, expirationDate);
	}

	public bool IsValid()
	{
		return this.valid;
	}

	public bool method_0()
	{
		return this.IsValid();
	}

	public string GetOwnerName()
	{
		return this.ownerName;
	}

	public string method_4()
	{
		return this.GetOwnerName();
	}

	public LicenseKind Kind()
	{
		return this.kind;
	}

	public LicenseEdition Edition()
	{
		return this.edition;
	}

	/// <summary>
	/// A perpetual key keeps working after its date; only maintenance (updates, support) ends.
	/// </summary>
	public bool IsPerpetual()
	{
		return this.kind == LicenseKind.Perpetual;
	}

	public bool method_7()
	{
		return this.IsPerpetual();
	}

	public DateTime ExpirationDate()
	{
		return this.expirationDate;
	}

	public DateTime method_14()
	{
		return this.ExpirationDate();
	}
}

internal enum LicenseKind
{
	Perpetual,
	Subscription,
	Trial
}

internal enum LicenseEdition
{
	Standard,
	Professional
}
