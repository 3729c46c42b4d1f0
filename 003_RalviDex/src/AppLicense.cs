using System;
using System.IO;
using System.Reflection;

/// <summary>
/// The licence state for this run: the trial (counted from the first run date, guarded against a
/// clock set back by the last run date) and the registration key, if any.
/// </summary>
internal class AppLicense
{
	private readonly string productId;

	private readonly DateTime now;

	private readonly int trialPeriod;

	private readonly LicenseOptions flags;

	private DateTime firstRunDate;

	private DateTime lastRunDate;

	private LicenseKey key;

	public AppLicense(string productId, DateTime now, int trialPeriod, LicenseOptions flags)
	{
		this.productId = productId;
		this.now = now;
		this.trialPeriod = trialPeriod;
		this.flags = flags;
		this.firstRunDate = now.Date;
		this.lastRunDate = now.Date;
	}

	public string ProductId()
	{
		return this.productId;
	}

	public void SetFirstRunDate(DateTime date)
	{
		this.firstRunDate = date.Date;
	}

	public void SetLastRunDate(DateTime date)
	{
		this.lastRunDate = date.Date;
	}

	/// <summary>
	/// Today, or the last run date when the clock shows an earlier day.
	/// </summary>
	public DateTime Today()
	{
		return (this.lastRunDate > this.now.Date) ? this.lastRunDate : this.now.Date;
	}

	public void ResetKey()
	{
		this.key = null;
	}

	public void SetKey(LicenseKey key)
	{
		this.key = (key != null && key.IsValid()) ? key : null;
	}

	public void method_3(LicenseKey key)
	{
		this.SetKey(key);
	}

	public LicenseKey Key()
	{
		return this.key;
	}

	public LicenseKey method_6()
	{
		return this.key;
	}

	public LicenseKey GetRegistration()
	{
		return this.key;
	}

	public LicenseKey RegistrationInfo()
	{
		return this.key;
	}

	/// <summary>
	/// A valid key of a kind other than Trial registers the copy.
	/// </summary>
	public bool IsRegistered()
	{
		return this.key != null && this.key.Kind() != LicenseKind.Trial;
	}

	public bool method_4()
	{
		return this.IsRegistered();
	}

	/// <summary>
	/// A trial key restarts the trial from its date.
	/// </summary>
	public bool IsTrialKey()
	{
		return this.key != null && this.key.Kind() == LicenseKind.Trial;
	}

	public bool method_5()
	{
		return this.IsTrialKey();
	}

	public bool IsPerpetual()
	{
		return this.IsRegistered() && this.key.IsPerpetual();
	}

	public int TrialPeriodDays()
	{
		return this.trialPeriod;
	}

	public int method_13()
	{
		return this.TrialPeriodDays();
	}

	public bool IsTrialStarted()
	{
		return this.TrialStart() <= this.Today();
	}

	public int TrialDaysLeft()
	{
		int used = (int)(this.Today() - this.TrialStart()).TotalDays;
		if (used < 0)
		{
			// A first run date in the future means the clock was set back.
			return 0;
		}
		return Math.Max(this.trialPeriod - used, 0);
	}

	public int method_14()
	{
		return this.TrialDaysLeft();
	}

	public int DaysLeft()
	{
		return this.TrialDaysLeft();
	}

	public bool IsTrialExpired()
	{
		return this.TrialDaysLeft() == 0;
	}

	public bool method_10()
	{
		return this.IsTrialExpired();
	}

	public bool IsEvaluationOver()
	{
		return this.IsTrialExpired();
	}

	/// <summary>
	/// Unregistered, with the trial over, in an edition that then runs as freeware.
	/// </summary>
	public bool IsFreeware()
	{
		return (this.flags & LicenseOptions.FreeAfterTrial) != 0 && !this.IsRegistered() && this.IsTrialExpired();
	}

	public bool IsReminderDisabled()
	{
		return (this.flags & LicenseOptions.NoReminder) != 0;
	}

	/// <summary>
	/// A time-limited key ends on its date; a perpetual key only for builds made after its
	/// maintenance ended.
	/// </summary>
	public bool IsLicenseExpired()
	{
		if (!this.IsRegistered())
		{
			return false;
		}
		if (this.key.IsPerpetual())
		{
			return this.key.ExpirationDate() < this.BuildDate();
		}
		return this.key.ExpirationDate() < this.Today();
	}

	public bool IsExpired()
	{
		return this.IsLicenseExpired();
	}

	public bool method_9()
	{
		return this.IsLicenseExpired();
	}

	public bool IsMaintenanceExpired()
	{
		return this.IsRegistered() && this.key.ExpirationDate() < this.Today();
	}

	public bool method_8()
	{
		return this.IsMaintenanceExpired();
	}

	public int MaintenanceDaysLeft()
	{
		if (!this.IsRegistered())
		{
			return 0;
		}
		return Math.Max((int)(this.key.ExpirationDate() - this.Today()).TotalDays, 0);
	}

	public int DaysUntilExpiry()
	{
		return this.MaintenanceDaysLeft();
	}

	public DateTime BuildDate()
	{
		try
		{
			return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location).Date;
		}
		catch
		{
			return this.now.Date;
		}
	}

	private DateTime TrialStart()
	{
		return this.IsTrialKey() ? this.key.ExpirationDate().Date : this.firstRunDate;
	}
}
