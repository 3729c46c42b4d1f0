using System;

/// <summary>
/// A parsed licence key: holder, edition flags, kind and the key's date. Only a key whose signature
/// checked out is valid; a key marked Restored is held as offline and is not valid here.
/// </summary>
internal sealed class LicenseInfo
{
    private readonly bool isValid;
    private readonly bool isOffline;
    private readonly string licensee;
    private readonly LicenseFlags flags;
    private readonly ChoiceKind kind;
    private readonly DateTime date;

    private LicenseInfo(bool isValid, bool isOffline, string licensee, LicenseFlags flags, ChoiceKind kind, DateTime date)
    {
        this.isValid = isValid;
        this.isOffline = isOffline;
        this.licensee = licensee;
        this.flags = flags;
        this.kind = kind;
        this.date = date;
    }

    /// <summary>A revoked key.</summary>
    public static LicenseInfo CreateFallback()
    {
        return new LicenseInfo(false, false, string.Empty, LicenseFlags.VALUE0, ChoiceKind.Basic, DateTime.MinValue);
    }

    /// <summary>A malformed or badly signed key.</summary>
    public static LicenseInfo CreateStandard()
    {
        return new LicenseInfo(false, false, string.Empty, LicenseFlags.VALUE0, ChoiceKind.Basic, DateTime.MinValue);
    }

    public static LicenseInfo CreateActivated(string licensee, LicenseFlags flags, ChoiceKind kind, DateTime date)
    {
        return new LicenseInfo(true, false, licensee, flags, kind, date);
    }

    public static LicenseInfo CreateRestored(string licensee, LicenseFlags flags, ChoiceKind kind, DateTime date)
    {
        return new LicenseInfo(false, true, licensee, flags, kind, date);
    }

    public bool GetIsValid()
    {
        return isValid;
    }

    public bool GetIsOffline()
    {
        return isOffline;
    }

    public string GetLicensee()
    {
        return licensee;
    }

    public LicenseFlags GetFlags()
    {
        return flags;
    }

    public ChoiceKind GetKind()
    {
        return kind;
    }

    /// <summary>The key's date: end of updates for Basic/Standard keys.</summary>
    public DateTime GetStartDate()
    {
        return date;
    }

    /// <summary>The key's date: end of a subscription.</summary>
    public DateTime GetEndDate()
    {
        return date;
    }

    public DateTime GetUploadTime()
    {
        return date;
    }

    public DateTime GetExpiryDate()
    {
        return date;
    }

    /// <summary>A paid Basic or Standard key.</summary>
    public bool IsCommercial()
    {
        return (flags & (LicenseFlags.Basic | LicenseFlags.Standard)) != 0;
    }
}
