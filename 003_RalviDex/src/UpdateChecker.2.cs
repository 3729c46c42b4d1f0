/*
 * Checks a web page for newer product versions on a background worker and turns the newer entries
 * into an HTML status message. An automatic check (Refresh) runs only once the configured interval
 * has passed since the last check date, and its worker starts when the host reports Running. A
 * manual check (Reset) starts its worker at once and reports through the information dialog. The
 * worker waits, downloads the page and calls ParseVersions; the completion handler then updates
 * the dialog or raises the elapsed handlers. The static activeChecker lets a manual check cancel
 * the worker of the checker that scheduled an automatic one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

internal class UpdateChecker : CommandBase, IRequestPipeline, IRefreshable
{
	/// <summary>
	/// When true, Refresh ignores the interval and ParseVersions compares entries against
	/// debugVersion instead of the installed version.
	/// </summary>
	private readonly bool debugMode;

	private readonly Version debugVersion = new Version(3, 4, 2, 10);

	private string status;

	private ElapsedHandler elapsedHandler;

	private readonly ISession mainFormModel;

	private readonly IWorkspaceBase workareaModel;

	private readonly IMessageDialog informationDialog;

	private readonly IAppConsts appConsts;

	private readonly AppLicense appLicense;

	private BackgroundWorker backgroundWorker;

	private bool isManualCheck;

	/// <summary>
	/// Written on the worker thread and read in the completion handler; DoWork resets both at its
	/// start.
	/// </summary>
	private bool updateFound;

	/// <summary>
	/// Shared by all instances; it holds the checker whose automatic check was scheduled.
	/// </summary>
	private static UpdateChecker activeChecker;

	private Exception lastError;

	public UpdateChecker(IAppConsts appConsts, AppLicense appLicense, ISession mainFormModel, IWorkspaceBase workareaModel, IMessageDialog informationDialog)
	{
		if (appConsts == null)
		{
			throw new ArgumentNullException("appConsts");
		}
		if (appLicense == null)
		{
			throw new ArgumentNullException("appLicense");
		}
		if (mainFormModel == null)
		{
			throw new ArgumentNullException("mainFormModel");
		}
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (informationDialog == null)
		{
			throw new ArgumentNullException("informationDialog");
		}
		this.appConsts = appConsts;
		this.appLicense = appLicense;
		this.mainFormModel = mainFormModel;
		this.workareaModel = workareaModel;
		this.informationDialog = informationDialog;
		SetStatus(string.Empty);
	}

	public void Refresh()
	{
		// The stored date has no time part, so the gap is measured from midnight of the last check
		// day. With an interval of 7, a check made on any day D runs again at any time on day D+7.
		if (debugMode || (DateTime.Now - workareaModel.GetOptionsData().GetLastUpdateCheckDate()).TotalDays >= workareaModel.GetOptionsData().GetCheckUpdatesInterval())
		{
			activeChecker = this;
			isManualCheck = false;
			workareaModel.GetOptionsData().SetLastUpdateCheckDate(DateTime.Now.Date);
			// The worker does not start here; it starts when OnUpdateEvent receives Running.
			mainFormModel.AddFlushedHandler(OnUpdateEvent);
		}
	}

	public void Reset()
	{
		// Cancels the scheduled automatic check's worker, which may belong to this instance,
		// before starting a manual check.
		UpdateChecker obj = activeChecker;
		if (obj != null)
		{
			obj.CancelWorker();
		}
		isManualCheck = true;
		StartWorker();
		informationDialog.ShowMessage("Checking for updates...", "Close", "Please wait");
		// Cancels the worker only if it is still busy when ShowMessage returns.
		CancelWorker();
	}

	public override void Execute()
	{
		Process.Start(appConsts.DownloadUrl());
		Refreshed();
	}

	protected override void OnRefreshed()
	{
		base.OnRefreshed();
		CancelWorker();
		// Clears the shared slot only when this instance owns it, so another checker's
		// registration stays in place.
		if (this == activeChecker)
		{
			activeChecker = null;
		}
	}

	private void OnUpdateEvent(HostState eventType)
	{
		switch (eventType)
		{
		default:
			// Only Updated, Running and Closed are handled; any other state throws.
			throw new ArgumentOutOfRangeException("eventType");
		case HostState.Updated:
			break;
		case HostState.Running:
			StartWorker();
			break;
		case HostState.Closed:
			// Unsubscribing means a later Running state cannot start a worker after Closed.
			mainFormModel.RemoveFlushedHandler(OnUpdateEvent);
			CancelWorker();
			break;
		}
	}

	private void StartWorker()
	{
		// Each check creates a new worker; the previous one is only cancelled through
		// CancelWorker.
		backgroundWorker = new BackgroundWorker
		{
			WorkerReportsProgress = true,
			WorkerSupportsCancellation = true
		};
		backgroundWorker.DoWork += BackgroundWorker_DoWork;
		backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
		backgroundWorker.RunWorkerAsync();
	}

	private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		updateFound = false;
		lastError = null;
		// The delay before downloading is 10 × 50 ms = 0.5 s for a manual check and 100 × 50 ms =
		// 5 s for an automatic one, with cancellation polled every 50 ms.
		for (int num = (isManualCheck ? 10 : 100); num > 0; num--)
		{
			if (backgroundWorker.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			Thread.Sleep(50);
		}
		try
		{
			WebClient webClient = new WebClient();
			// The URL requested depends on whether the license is registered and unexpired.
			bool isLicensed = appLicense.IsRegistered() && !appLicense.IsLicenseExpired();
			string url = appConsts.GetUpdateCheckUrl(true, isLicensed);
			Stream stream = webClient.OpenRead(url);
			// Cancellation during the download skips parsing, and e.Cancel makes the completion
			// handler return without reporting.
			if (backgroundWorker.CancellationPending)
			{
				e.Cancel = true;
			}
			else if (stream != null)
			{
				try
				{
					ParseVersions(stream);
				}
				finally
				{
					stream.Close();
				}
			}
		}
		catch (Exception ex)
		{
			// Any failure, including EmptyVersionException, is stored for the manual-check caption
			// instead of reaching the completion handler as e.Error.
			lastError = ex;
		}
	}

	private void ParseVersions(Stream stream)
	{
		XmlDocument xmlDocument = new XmlDocument();
		// With no resolver, loading does not fetch external DTDs or entities that the page
		// references.
		xmlDocument.XmlResolver = null;
		xmlDocument.Load(stream);
		// Selects every element with a data-version attribute at any depth; a page with none
		// counts as an error.
		XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//*[@data-version]");
		if (xmlNodeList == null || xmlNodeList.Count == 0)
		{
			throw new EmptyVersionException("Empty data-version.");
		}
		Version version = (debugMode ? debugVersion : EnvironmentInfo.GetProductVersion());
		// Tracks the highest newer version; starting at 0.0 lets the first listed entry replace
		// it.
		Version version2 = new Version(0, 0);
		string text;
		using (StringWriter stringWriter = new StringWriter())
		{
			XmlWriterSettings settings = new XmlWriterSettings
			{
				OmitXmlDeclaration = true
			};
			foreach (XmlNode item in xmlNodeList)
			{
				// An entry is listed only if its version is above the running one and its
				// data-release parses as dd.MM.yyyy; other entries are skipped without error.
				if (item.Attributes == null || item.Attributes.Count == 0)
				{
					continue;
				}
				XmlAttribute xmlAttribute = item.Attributes["data-version"];
				if (xmlAttribute == null)
				{
					continue;
				}
				Version version3 = VersionParser.Parse(xmlAttribute.Value);
				if (version3 <= version)
				{
					continue;
				}
				XmlAttribute xmlAttribute2 = item.Attributes["data-release"];
				if (xmlAttribute2 == null)
				{
					continue;
				}
				DateTime releaseDate;
				try
				{
					releaseDate = DateTime.ParseExact(xmlAttribute2.Value, "dd.MM.yyyy", CultureInfo.InvariantCulture);
				}
				catch (FormatException)
				{
					continue;
				}
				// Each listed entry gets a heading paragraph, then the element's own markup copied
				// as is, then a break.
				stringWriter.WriteLine($"<p style=\"margin-bottom:0px\">Version {version3} (released {releaseDate.ToShortDateString()})</p>");
				// OmitXmlDeclaration keeps an XML declaration out of each copied element.
				using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, settings))
				{
					item.WriteTo(xmlWriter);
					xmlWriter.Flush();
				}
				stringWriter.WriteLine("<br>");
				if (version2 < version3)
				{
					version2 = version3;
				}
			}
			text = stringWriter.ToString();
		}
		// Status is replaced only when at least one entry was listed; otherwise it keeps its
		// earlier value.
		updateFound = text != string.Empty;
		if (updateFound)
		{
			SetStatus($"<html>\r\n<body>\r\n<p><b><a href='http://{appConsts.DownloadHost()}'>Version {version2} of {appConsts.ProductName()} is available</a></b></p>\r\n{text}\r\n</body>\r\n</html>");
		}
	}

	private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// A cancelled check reports nothing, even a manual one.
		if (e.Cancelled)
		{
			return;
		}
		// A manual check that finds no update shows the error message or the up-to-date text; an
		// automatic check that finds none stays silent.
		if (isManualCheck && !updateFound)
		{
			informationDialog.SetIcon("Information");
			if (lastError != null)
			{
				informationDialog.SetCaption(lastError.Message);
			}
			else if (!updateFound)
			{
				informationDialog.SetCaption($"You are already running the most recent version of {appConsts.ProductName()}.");
			}
		}
		else if (updateFound)
		{
			if (isManualCheck)
			{
				// Closes the waiting dialog before the elapsed handlers present the update.
				informationDialog.Dismiss();
			}
			elapsedHandler?.Invoke();
		}
	}

	private void CancelWorker()
	{
		if (backgroundWorker != null && backgroundWorker.IsBusy)
		{
			// This only sets CancellationPending; DoWork sees it at its next poll during the delay
			// or right after the download.
			backgroundWorker.CancelAsync();
		}
	}

	public string Status()
	{
		return status;
	}

	private void SetStatus(string value)
	{
		status = value;
	}

	public override bool CanExecute()
	{
		return false;
	}

	public void AddElapsedHandler(ElapsedHandler value)
	{
		// Lock-free add: if another thread replaced the delegate between the read and the
		// CompareExchange, it re-reads and retries.
		ElapsedHandler current = elapsedHandler;
		ElapsedHandler previous;
		do
		{
			previous = current;
			ElapsedHandler combined = (ElapsedHandler)Delegate.Combine(previous, value);
			current = Interlocked.CompareExchange(ref elapsedHandler, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveElapsedHandler(ElapsedHandler value)
	{
		// Same retry loop as AddElapsedHandler, using Delegate.Remove.
		ElapsedHandler current = elapsedHandler;
		ElapsedHandler previous;
		do
		{
			previous = current;
			ElapsedHandler removed = (ElapsedHandler)Delegate.Remove(previous, value);
			current = Interlocked.CompareExchange(ref elapsedHandler, removed, previous);
		}
		while (current != previous);
	}
}
