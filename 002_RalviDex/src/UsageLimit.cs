/*
 * Tracks a usage allowance built from a base count, the current date, an expiry date and an
 * optional license. The factories, Touch, Refresh, Reset, Assign and Initialize all hand their
 * arguments to functions run by the resource host's script host, so field values are set there
 * rather than in C#. The read methods compute from those fields: license flags scale the base
 * count, whole days since last use reduce what remains, and dates recorded beyond today force the
 * remainder to zero.
 */
using System;

internal sealed class UsageLimit
{
    private UsageLimit(int maxUses, DateTime today, DateTime expiryDate, bool permanent)
    {
        this.Initialize(maxUses, today, expiryDate, permanent);
    }

    public static UsageLimit CreateDaily(int count, DateTime start, DateTime end)
    {
        object[] array = new object[] { count, start, end };
        // Arguments are boxed in the order the script function takes them, and the result is cast,
        // so a return of another type throws InvalidCastException.
        return (UsageLimit)ResourceHost.GetScriptHost().InvokeFunction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684126), array);
    }

    public static UsageLimit CreateRange(DateTime start, DateTime end)
    {
        object[] array = new object[] { start, end };
        return (UsageLimit)ResourceHost.GetScriptHost().InvokeFunction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684132), array);
    }

    public static UsageLimit CreateCount(int count)
    {
        object[] array = new object[] { count };
        return (UsageLimit)ResourceHost.GetScriptHost().InvokeFunction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684135), array);
    }

    public static UsageLimit CreateTrial(int count)
    {
        object[] array = new object[] { count };
        return (UsageLimit)ResourceHost.GetScriptHost().InvokeFunction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684139), array);
    }

    public static UsageLimit CreateUsage(int count)
    {
        object[] array = new object[] { count };
        return (UsageLimit)ResourceHost.GetScriptHost().InvokeFunction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684138), array);
    }

    public static UsageLimit CreateUntil(DateTime end)
    {
        object[] array = new object[] { end };
        return (UsageLimit)ResourceHost.GetScriptHost().InvokeFunction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684133), array);
    }

    public static UsageLimit CreateQuota(int count)
    {
        object[] array = new object[] { count };
        return (UsageLimit)ResourceHost.GetScriptHost().InvokeFunction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684146), array);
    }

    public static UsageLimit CreateAllowance(int count)
    {
        object[] array = new object[] { count };
        return (UsageLimit)ResourceHost.GetScriptHost().InvokeFunction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684141), array);
    }

    public static UsageLimit CreateLimit(int count)
    {
        object[] array = new object[] { count };
        return (UsageLimit)ResourceHost.GetScriptHost().InvokeFunction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684160), array);
    }

    public void Touch(DateTime date)
    {
        // Instance operations pass this first so the script function can act on this object's
        // fields.
        object[] array = new object[] { this, date };
        ResourceHost.GetScriptHost().InvokeAction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684147), array);
    }

    public void Refresh(DateTime date)
    {
        object[] array = new object[] { this, date };
        ResourceHost.GetScriptHost().InvokeAction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684158), array);
    }

    public void Reset()
    {
        object[] array = new object[] { this };
        ResourceHost.GetScriptHost().InvokeAction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684149), array);
    }

    public void Assign(LicenseInfo license)
    {
        object[] array = new object[] { this, license };
        ResourceHost.GetScriptHost().InvokeAction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684165), array);
    }

    public bool IsLicensed()
    {
        // Licensed means a license is present with the Basic or Standard bit set; the other tiers
        // alone do not count.
        return this.GetLicense() != null && ((this.GetLicense().GetFlags() & LicenseFlags.Basic) != 0 || (this.GetLicense().GetFlags() & LicenseFlags.Standard) != 0);
    }

    public bool IsPremium()
    {
        // Each of the four tiers must have all of its bits set, so a multi-bit flag value only
        // matches when complete.
        return this.GetLicense() != null && ((this.GetLicense().GetFlags() & LicenseFlags.Extended) == LicenseFlags.Extended || (this.GetLicense().GetFlags() & LicenseFlags.Plus) == LicenseFlags.Plus || (this.GetLicense().GetFlags() & LicenseFlags.Ultimate) == LicenseFlags.Ultimate || (this.GetLicense().GetFlags() & LicenseFlags.Subscription) == LicenseFlags.Subscription);
    }

    public LicenseInfo GetLicense()
    {
        return this.license;
    }

    private void SetLicense(LicenseInfo value)
    {
        this.license = value;
    }

    public bool IsExpired()
    {
        // Expired when there is no license, its start date was never set (MinValue), or the start
        // date lies before today.
        return this.GetLicense() == null || this.GetLicense().GetStartDate() == DateTime.MinValue || this.GetLicense().GetStartDate() < this.today;
    }

    public bool IsExpiredSoon()
    {
        return !this.IsLicensed() || this.GetLicense().GetStartDate() < this.expiryDate;
    }

    public bool IsExhausted()
    {
        return this.GetRemainingUses() == 0;
    }

    public bool IsPermanent()
    {
        return this.permanent;
    }

    public int GetMaxUses()
    {
        int num = this.maxUses;
        if (this.GetLicense() != null)
        {
            // The multipliers are exclusive and tried in order, e.g. base 10 with both Extended
            // and Ultimate set gives 20, not 50.
            if ((this.GetLicense().GetFlags() & LicenseFlags.Extended) == LicenseFlags.Extended)
            {
                num *= 2;
            }
            else if ((this.GetLicense().GetFlags() & LicenseFlags.Plus) == LicenseFlags.Plus)
            {
                num *= 3;
            }
            else if ((this.GetLicense().GetFlags() & LicenseFlags.Ultimate) == LicenseFlags.Ultimate)
            {
                num *= 5;
            }
            else if ((this.GetLicense().GetFlags() & LicenseFlags.Subscription) == LicenseFlags.Subscription && this.GetLicense().GetEndDate() >= this.today)
            {
                num = Math.Max((int)(this.GetLicense().GetEndDate() - this.today).TotalDays, 0);
            }
        }
        return num;
    }

    public int GetRemainingUses()
    {
        int num;
        // Checked first, so suspect dates zero the allowance before any license rule applies.
        if (this.IsClockTampered())
        {
            num = 0;
        }
        else if (this.GetLicense() != null && (this.GetLicense().GetFlags() & LicenseFlags.Subscription) == LicenseFlags.Subscription)
        {
            // Subscriptions count whole days until the end date regardless of usage, floored at
            // zero.
            num = Math.Max((int)(this.GetLicense().GetEndDate() - this.today).TotalDays, 0);
        }
        else if (this.lastUsed == DateTime.MinValue)
        {
            num = this.GetMaxUses();
        }
        else
        {
            TimeSpan timeSpan = this.today - this.lastUsed;
            // Each whole day since last use costs one, e.g. max 30 and last use 4 days 6 hours ago
            // gives 26. Days truncates toward zero, so a last use less than a day ahead keeps the
            // full count and only a full day or more ahead gives zero.
            if (timeSpan.Days >= 0)
            {
                num = Math.Max(this.GetMaxUses() - timeSpan.Days, 0);
            }
            else
            {
                num = 0;
            }
        }
        return num;
    }

    public DateTime GetExpiryDate()
    {
        return this.expiryDate;
    }

    public int GetDaysLeft()
    {
        // Zero when not licensed or when IsExpiredSoon holds; otherwise whole days from today to
        // the license start date, e.g. 3.9 days ahead gives 3.
        if (!this.IsLicensed() || this.IsExpiredSoon())
        {
            return 0;
        }
        if (this.GetLicense().GetStartDate() < this.today)
        {
            return 0;
        }
        return (int)this.GetLicense().GetStartDate().Subtract(this.today).TotalDays;
    }

    public DateTime GetToday()
    {
        return this.today;
    }

    private bool IsClockTampered()
    {
        // Allows one day of drift: a last-seen or last-used time more than a day after today is
        // treated as the clock having been set back.
        return this.lastSeen > this.today.AddDays(1.0) || this.lastUsed > this.today.AddDays(1.0);
    }

    private void Initialize(int maxUses, DateTime today, DateTime expiryDate, bool permanent)
    {
        object[] array = new object[] { this, maxUses, today, expiryDate, permanent };
        // The constructor's parameters go to the script host unchanged, with this object first.
        ResourceHost.GetScriptHost().InvokeAction(ResourceHost.GetResourceStream(), StringLookup.GetString(-1399684180), array);
    }

    private LicenseInfo license;

    /// <summary>
    /// DateTime.MinValue here means never used, which GetRemainingUses treats as a full allowance.
    /// </summary>
    private DateTime lastUsed;

    private readonly DateTime today;

    private readonly DateTime expiryDate;

    private readonly bool permanent;

    private DateTime lastSeen;

    private readonly int maxUses;
}
