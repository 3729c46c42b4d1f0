/*
 * Checks a remote feed for newer releases on a BackgroundWorker and, when it finds any, builds an
 * HTML caption that lists them. Refresh schedules an automatic check once enough days have passed,
 * then waits for the shell to raise const_1 before starting the worker. Reset runs a manual check
 * behind a message dialog. The worker pauses, downloads the feed and hands it to ParseFeed, and
 * OnWorkerCompleted then updates the dialog or invokes the changed handlers. The static
 * activeChecker lets a manual check cancel the scheduled one, and OnFinishing clears it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;

public class UpdateChecker : ObservableModelBase, IGroupedItems, IItemEvents
{
	/// <summary>
	/// Stays empty until ParseFeed finds at least one newer entry.
	/// </summary>
	private string caption;

	private UpdateCompletedHandler changedHandler;

	private readonly IAppShell appShell;

	private readonly IDocumentEditor5 documentEditor;

	private readonly IMessageDialog messageDialog;

	private readonly IAppSettings appSettings;

	private readonly UpdateEntitlement entitlement;

	private BackgroundWorker worker;

	/// <summary>
	/// Chooses a short or long initial delay and decides whether results are reported through the
	/// dialog.
	/// </summary>
	private bool isManualCheck;

	/// <summary>
	/// Written on the worker thread and read in OnWorkerCompleted after the work finishes, in the
	/// same way as lastError.
	/// </summary>
	private bool updateAvailable;

	/// <summary>
	/// Shared by all instances; it holds the checker that scheduled an automatic check, so Reset on
	/// any instance can cancel that worker.
	/// </summary>
	private static UpdateChecker activeChecker;

	private Exception lastError;

	public UpdateChecker(IAppSettings appConsts, UpdateEntitlement appLicense, IAppShell mainFormModel, IDocumentEditor5 workareaModel, IMessageDialog informationDialog)
	{
		// Each dependency is checked in turn, and the ArgumentNullException names the parameter
		// that was null.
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
		appSettings = appConsts;
		entitlement = appLicense;
		appShell = mainFormModel;
		documentEditor = workareaModel;
		messageDialog = informationDialog;
		SetCaption(string.Empty);
	}

	public void Refresh()
	{
		// Example: with method_24 returning 7 and the method_26 date 8 days back, 8 >= 7 schedules
		// a check; at 6 days nothing happens.
		if ((DateTime.Now - documentEditor.CurrentOptions().method_26()).TotalDays >= documentEditor.CurrentOptions().method_24())
		{
			activeChecker = this;
			isManualCheck = false;
			// Stores today's date at midnight, so the next interval is counted from the start of
			// the day and not from the current time.
			documentEditor.CurrentOptions().method_27(DateTime.Now.Date);
			appShell.AddOpenedHandler(OnShellEvent);
		}
	}

	public void Reset()
	{
		// Cancels only the scheduled checker's worker, if there is one; the manual check then
		// starts its own worker.
		activeChecker?.CancelWorker();
		isManualCheck = true;
		StartWorker();
		messageDialog.ShowMessage("Checking for updates...", "Close", "Please wait");
		// Runs once ShowMessage returns; a worker still busy at that point is asked to cancel, and
		// its completion then reports nothing.
		CancelWorker();
	}

	public override void Pause()
	{
		// Opens the installer address from settings with Process.Start, then calls the base Stop.
		Process.Start(appSettings.InstallerUrl());
		Stop();
	}

	protected override void OnFinishing()
	{
		base.OnFinishing();
		CancelWorker();
		// Clears the shared reference only when it still points to this instance, so a checker
		// registered later is not dropped.
		if (activeChecker == this)
		{
			activeChecker = null;
		}
	}

	private void OnShellEvent(UpdateEventType eventType)
	{
		switch (eventType)
		{
		case UpdateEventType.const_0:
			break;
		case UpdateEventType.const_1:
			StartWorker();
			break;
		case UpdateEventType.const_2:
			// Unsubscribes before cancelling, so no further const_1 event can start a new worker.
			appShell.RemoveOpenedHandler(OnShellEvent);
			CancelWorker();
			break;
		default:
			throw new ArgumentOutOfRangeException("eventType");
		}
	}

	private void StartWorker()
	{
		// A new worker replaces the field on each call, so CancelWorker can only reach the most
		// recently started one.
		worker = new BackgroundWorker
		{
			WorkerReportsProgress = true,
			WorkerSupportsCancellation = true
		};
		worker.DoWork += OnWorkerDoWork;
		worker.RunWorkerCompleted += OnWorkerCompleted;
		worker.RunWorkerAsync();
	}

	private void ParseFeed(Stream stream)
	{
		// With XmlResolver set to null, loading does not fetch any external resources that the
		// feed document references.
		XmlDocument xmlDocument = new XmlDocument
		{
			XmlResolver = null
		};
		using (StreamReader streamReader = new StreamReader(stream))
		{
			string text = streamReader.ReadToEnd();
			// An empty body is treated as an error; the exception reaches lastError through the
			// catch in OnWorkerDoWork.
			if (text.Length == 0)
			{
				throw new UpdateFeedException("Empty answer.");
			}
			using (StringReader reader = new StringReader(text))
			{
				xmlDocument.Load(reader);
			}
		}
		XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//*[@data-version]");
		if (xmlNodeList == null || xmlNodeList.Count == 0)
		{
			throw new UpdateFeedException("Empty data-version.");
		}
		Version version = EnvironmentInfo.GetProductVersion();
		Version version2 = new Version(0, 0);
		string text4;
		using (StringWriter stringWriter = new StringWriter())
		{
			XmlWriterSettings settings = new XmlWriterSettings
			{
				OmitXmlDeclaration = true
			};
			foreach (XmlNode item in xmlNodeList)
			{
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
				// Keeps only entries newer than the running product version. Example: running 3.1
				// with entries 3.0, 3.2 and 4.0 lists 3.2 and 4.0 and leaves version2 at 4.0.
				if (!(version3 <= version))
				{
					XmlAttribute xmlAttribute2 = item.Attributes["data-release"];
					if (xmlAttribute2 == null)
					{
						continue;
					}
					DateTime releaseDate;
					try
					{
						// The release date must be exactly day.month.year with two-digit day and
						// month; an entry that does not parse is skipped rather than failing the
						// feed.
						releaseDate = DateTime.ParseExact(xmlAttribute2.Value, "dd.MM.yyyy", CultureInfo.InvariantCulture);
					}
					catch (FormatException)
					{
						continue;
					}
					stringWriter.WriteLine($"<p style=\"margin-bottom:0px\">Version {version3} (released {releaseDate.ToShortDateString()})</p>");
					// A separate writer is used for each element, with the XML declaration
					// omitted, so only the element markup is appended after its heading.
					using (XmlWriter writer = XmlWriter.Create(stringWriter, settings))
					{
						item.WriteTo(writer);
						writer.Flush();
					}
					stringWriter.WriteLine("<br>");
					if (version2 < version3)
					{
						version2 = version3;
					}
				}
			}
			text4 = stringWriter.ToString();
		}
		updateAvailable = !string.Equals(text4, string.Empty);
		if (updateAvailable)
		{
			SetCaption($"<html>\r\n<body>\r\n<p><b><a href='http://{appSettings.NewsPageUrl()}'>Version {version2} of {appSettings.ProductDescription()} is available</a></b></p>\r\n{text4}\r\n</body>\r\n</html>");
		}
	}

	private void CancelWorker()
	{
		// Only asks for cancellation; the DoWork loop notices it at its next check of
		// CancellationPending.
		if (worker != null && worker.IsBusy)
		{
			worker.CancelAsync();
		}
	}

	[CompilerGenerated]
	public string GetCaption()
	{
		return caption;
	}

	[CompilerGenerated]
	private void SetCaption(string value)
	{
		caption = value;
	}

	/// <summary>
	/// Always false for this model.
	/// </summary>
	public override bool IsActive
	{
		[CompilerGenerated]
		get
		{
			return false;
		}
	}

	[CompilerGenerated]
	public void AddChangedHandler(UpdateCompletedHandler handler)
	{
		// Lock-free subscription to the completion event: the combined delegate is stored only if
		// the field is unchanged, and the loop retries otherwise.
		UpdateCompletedHandler gDelegate = changedHandler;
		UpdateCompletedHandler gDelegate2;
		do
		{
			gDelegate2 = gDelegate;
			UpdateCompletedHandler value = (UpdateCompletedHandler)Delegate.Combine(gDelegate2, handler);
			gDelegate = Interlocked.CompareExchange<UpdateCompletedHandler>(ref changedHandler, value, gDelegate2);
		}
		while (gDelegate != gDelegate2);
	}

	[CompilerGenerated]
	public void RemoveChangedHandler(UpdateCompletedHandler handler)
	{
		// Same compare-exchange retry as the add method, using Delegate.Remove.
		UpdateCompletedHandler gDelegate = changedHandler;
		UpdateCompletedHandler gDelegate2;
		do
		{
			gDelegate2 = gDelegate;
			UpdateCompletedHandler value = (UpdateCompletedHandler)Delegate.Remove(gDelegate2, handler);
			gDelegate = Interlocked.CompareExchange<UpdateCompletedHandler>(ref changedHandler, value, gDelegate2);
		}
		while (gDelegate != gDelegate2);
	}

	private void OnWorkerDoWork(object sender, DoWorkEventArgs e)
	{
		// The previous result and error are reset, so a cancelled or failed run never reports old
		// data.
		updateAvailable = false;
		lastError = null;
		// The worker waits in 50 ms steps while polling for cancellation: 10 steps give 0.5 s for
		// a manual check and 100 steps give 5 s for an automatic one.
		int num = (isManualCheck ? 10 : 100);
		while (num > 0)
		{
			if (worker.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			Thread.Sleep(50);
			num--;
		}
		try
		{
			WebClient webClient = new WebClient();
			// Passes true as the second argument only when IsWithoutPointerLicense holds and
			// IsRenewalDue does not; that value helps choose the feed address.
			bool flag = entitlement.IsWithoutPointerLicense() && !entitlement.IsRenewalDue();
			string address = appSettings.imethod_1(true, flag);
			Stream stream = webClient.OpenRead(address);
			// A cancellation that arrives while the download is opening stops before any parsing.
			if (worker.CancellationPending)
			{
				e.Cancel = true;
			}
			else
			{
				if (stream == null)
				{
					// A null stream ends the work with no update and no error.
					return;
				}
				try
				{
					ParseFeed(stream);
				}
				finally
				{
					stream.Close();
				}
			}
		}
		catch (Exception ex)
		{
			// Any failure in download or parsing, UpdateFeedException included, is kept so a
			// manual check can show its message.
			lastError = ex;
		}
	}

	private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// Cancelled runs report nothing at all.
		if (!e.Cancelled)
		{
			// A manual check with no update shows either the error message or an up-to-date notice
			// in the dialog; an automatic check with no update stays silent.
			if (isManualCheck && !updateAvailable)
			{
				messageDialog.SetSubtitle("Information");
				if (lastError != null)
				{
					messageDialog.SetTitle(lastError.Message);
				}
				else if (!updateAvailable)
				{
					messageDialog.SetTitle($"You are already running the most recent version of {appSettings.ProductDescription()}.");
				}
			}
			else if (updateAvailable)
			{
				// When an update is found, a manual check first closes its dialog, and then both
				// manual and automatic checks notify the changed handlers.
				if (isManualCheck)
				{
					messageDialog.Close();
				}
				changedHandler?.Invoke();
			}
		}
	}
}
