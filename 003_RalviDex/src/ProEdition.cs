using System;
using System.IO;
using System.Reflection;

/// <summary>
/// The professional edition: a 30-day trial, after which the professional features are switched
/// off and the program runs as freeware until a key is entered.
/// </summary>
internal class ProEdition : IAppConsts, IDocumentService2
{
	private const string Company = "Example Software Ltd";

	private const string Product = "RalviDex";

	private const string Site = "www.docstore-admin.example";

	public string ProductId()
	{
		return "ralvidex";
	}

	public string ProductName()
	{
		return Product;
	}

	public int TrialPeriod()
	{
		return 30;
	}

	public int TrialDays()
	{
		return this.TrialPeriod();
	}

	public LicenseOptions LicenseFlags()
	{
		return LicenseOptions.FreeAfterTrial;
	}

	public bool HasFreeEdition()
	{
		return (this.LicenseFlags() & LicenseOptions.FreeAfterTrial) != 0;
	}

	public string StorageKey()
	{
		return @"Software\" + Company + @"\" + Product;
	}

	public string ApplicationFile()
	{
		return Assembly.GetExecutingAssembly().Location;
	}

	/// <summary>
	/// The user's application data folder, e.g. ~/.config/Example Software Ltd/RalviDex under Mono.
	/// </summary>
	public string GetDataDirectory()
	{
		return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Company), Product);
	}

	public string LogFilePath()
	{
		return Path.Combine(this.GetDataDirectory(), "ralvidex.log");
	}

	public string NewsCacheFilePath()
	{
		return Path.Combine(this.GetDataDirectory(), "news.html");
	}

	public string imethod_4()
	{
		return Path.Combine(this.GetDataDirectory(), "options.xml");
	}

	public string GetVersionText()
	{
		return "Version " + Assembly.GetExecutingAssembly().GetName().Version;
	}

	public DateTime BuildDate()
	{
		try
		{
			return File.GetLastWriteTime(this.ApplicationFile()).Date;
		}
		catch
		{
			return DateTime.Now.Date;
		}
	}

	public string WebsiteUrl()
	{
		return "http://" + Site;
	}

	public string HomePageUrl()
	{
		return this.WebsiteUrl();
	}

	public string SupportUrl()
	{
		return "http://" + Site + "/support";
	}

	public string PurchaseUrl()
	{
		return "http://" + Site + "/purchase";
	}

	public string OrderUrl()
	{
		return this.PurchaseUrl();
	}

	public string RenewUrl()
	{
		return "https://" + Site + "/maintenance-renewal";
	}

	public string CompareEditionsUrl()
	{
		return "http://" + Site + "/compare-editions";
	}

	/// <summary>
	/// Maintenance renewal for the entered key (the caller appends ?key=).
	/// </summary>
	public string ActivationUrl()
	{
		return this.RenewUrl();
	}

	public string DocumentationUrl()
	{
		return "http://" + Site + "/help";
	}

	public string DownloadUrl()
	{
		return "http://" + Site + "/files/ralvidexpro_inst.exe";
	}

	public string DownloadHost()
	{
		return Site;
	}

	public string GetNewsUrl(bool isAnonymous, bool isLicensed)
	{
		return string.Format("http://{0}/script/mongonews.html?a={1}&l={2}", Site, isAnonymous ? 1 : 0, isLicensed ? 1 : 0);
	}

	public string GetUpdateCheckUrl(bool isAutomatic, bool isLicensed)
	{
		return string.Format("http://{0}/script/version.txt?auto={1}&l={2}", Site, isAutomatic ? 1 : 0, isLicensed ? 1 : 0);
	}

	public string imethod_0()
	{
		return Product + " Professional";
	}

	public string imethod_3()
	{
		return Product;
	}

	public string imethod_11()
	{
		return this.GetVersionText();
	}

	public string imethod_12()
	{
		return "Copyright (c) " + Company;
	}

	public string imethod_13()
	{
		return this.HomePageUrl();
	}

	public string imethod_17()
	{
		return Company;
	}

	public DateTime imethod_21()
	{
		return this.BuildDate();
	}

	public string FileExtension()
	{
		return ".mrfxml";
	}

	public string FileFilter()
	{
		return "MapReduce Files (*.mrfxml)|*.mrfxml| All Files (*.*)|*.*";
	}
}
