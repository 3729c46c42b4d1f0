/*
 * Builds product name and edition texts, plus two status flags, from the application settings and
 * the update entitlement. Both dependencies are required.
 */
using System;

public class VersionInfo : IStatusInfo
{
	private readonly IAppSettings appSettings;

	private readonly UpdateEntitlement entitlement;

	public VersionInfo(IAppSettings appConsts, UpdateEntitlement appLicense)
	{
		if (appConsts == null)
		{
			throw new ArgumentNullException("appConsts");
		}
		if (appLicense == null)
		{
			throw new ArgumentNullException("appLicense");
		}
		this.appSettings = appConsts;
		this.entitlement = appLicense;
	}

	public string GetName()
	{
		return this.appSettings.ProductDescription();
	}

	public string GetSubtitle()
	{
		// For example, a description of "App" with the "Standard" edition gives "App Standard".
		return this.appSettings.ProductDescription() + " " + this.GetDescription();
	}

	public string GetDescription()
	{
		// The checks run in order: imethod_26 comes first, then trial status, then a missing
		// license, and only then the license edition.
		if (this.appSettings.imethod_26())
		{
			return "Beta Version";
		}
		if (this.entitlement.IsTrialUnlicensed())
		{
			return "Freeware";
		}
		if (this.entitlement.GetLicense() == null)
		{
			return "Professional";
		}
		switch (this.entitlement.GetLicense().method_12())
		{
		case LicenseEdition2.Professional:
			return "Professional";
		case LicenseEdition2.Standard:
			return "Standard";
		case LicenseEdition2.Beta:
			return "Beta";
		default:
			// Edition values not listed here give an empty text rather than an exception.
			return string.Empty;
		}
	}

	public bool GetIsBusy()
	{
		return this.entitlement.IsTrialUnlicensed() || this.appSettings.imethod_26();
	}

	public bool GetIsReady()
	{
		// This is true only for a trial when imethod_26 is false. GetIsBusy is true whenever
		// either condition holds.
		return this.entitlement.IsTrialUnlicensed() && !this.appSettings.imethod_26();
	}
}
