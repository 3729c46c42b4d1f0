/*
 * Application identity and metadata: name, titles, company and product texts, a set of web
 * addresses, release and build dates, build number, update and beta flags, the config file path
 * and the trial length. Every member only reads, except SetRegistered, which pairs with
 * IsRegistered.
 */
using System.Runtime.CompilerServices;

public interface IAppSettings
{
	string GetApplicationName();

	/// <summary>
	/// The caller decides on each call, through showVersion and showEdition, what the returned
	/// title should include.
	/// </summary>
	string GetTitle(bool showVersion, bool showEdition);

	[SpecialName]
	string NewsFeedUrl();

	[SpecialName]
	string CompanyName();

	[SpecialName]
	string ProductDescription();

	[SpecialName]
	string ProductName();

	bool IsRegistered();

	void SetRegistered(bool registered);

	[SpecialName]
	string ProductTitle();

	[SpecialName]
	string VersionText();

	[SpecialName]
	string CopyrightText();

	[SpecialName]
	string RegistryKeyPath();

	[SpecialName]
	string WebsiteUrl();

	[SpecialName]
	string BaseUrl();

	[SpecialName]
	string PurchaseUrl();

	[SpecialName]
	string MaintenanceUrl();

	[SpecialName]
	string NewsPageUrl();

	[SpecialName]
	string InstallerUrl();

	[SpecialName]
	string FeaturesUrl();

	[SpecialName]
	string SupportUrl();

	[SpecialName]
	string ContactUrl();

	[SpecialName]
	string FeatureRequestUrl();

	[SpecialName]
	System.DateTime ReleaseDate();

	[SpecialName]
	System.DateTime BuildDate();

	[SpecialName]
	int BuildNumber();

	[SpecialName]
	bool CheckForUpdates();

	[SpecialName]
	bool IsBeta();

	/// <summary>Full path of the options file.</summary>
	[SpecialName]
	string ConfigFilePath();

	/// <summary>Days of the evaluation period.</summary>
	[SpecialName]
	int TrialPeriodDays();
}
