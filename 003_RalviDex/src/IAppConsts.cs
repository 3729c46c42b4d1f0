using System;

/// <summary>
/// Fixed product data: names, web addresses, file locations and the trial terms.
/// </summary>
internal interface IAppConsts
{
	string ProductId();

	string ProductName();

	/// <summary>Days of the evaluation period.</summary>
	int TrialPeriod();

	int TrialDays();

	LicenseOptions LicenseFlags();

	/// <summary>True when the program keeps running as freeware once the trial is over.</summary>
	bool HasFreeEdition();

	/// <summary>Name under which the first and last run dates are kept apart from the options.</summary>
	string StorageKey();

	string ApplicationFile();

	string LogFilePath();

	string GetDataDirectory();

	string NewsCacheFilePath();

	string GetVersionText();

	DateTime BuildDate();

	string WebsiteUrl();

	string HomePageUrl();

	string SupportUrl();

	string PurchaseUrl();

	string OrderUrl();

	string RenewUrl();

	string CompareEditionsUrl();

	string ActivationUrl();

	string DocumentationUrl();

	string DownloadUrl();

	string DownloadHost();

	string GetNewsUrl(bool isAnonymous, bool isLicensed);

	string GetUpdateCheckUrl(bool isAutomatic, bool isLicensed);

	/// <summary>Title shown in the about box.</summary>
	string imethod_0();

	/// <summary>Product name as shown on the activation page.</summary>
	string imethod_3();

	/// <summary>Full path of the options file.</summary>
	string imethod_4();

	/// <summary>Version line of the about box.</summary>
	string imethod_11();

	/// <summary>Copyright line of the about box.</summary>
	string imethod_12();

	/// <summary>Home page address.</summary>
	string imethod_13();

	/// <summary>Company name.</summary>
	string imethod_17();

	/// <summary>Date this build was made.</summary>
	DateTime imethod_21();
}

/// <summary>
/// Licence terms of an edition.
/// </summary>
[Flags]
internal enum LicenseOptions
{
	None = 0,
	/// <summary>The edition turns into freeware when the trial is over.</summary>
	FreeAfterTrial = 1,
	/// <summary>No trial reminders.</summary>
	NoReminder = 2
}
