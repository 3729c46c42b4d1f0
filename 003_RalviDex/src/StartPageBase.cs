/*
 * Base for start-page view models. The constructor wires five toggle controls to actions: the
 * subclass's RefreshData, and opening the home, documentation, support and purchase URLs. It also
 * fills the version and license texts. RaiseCompleted subscribes to workspace and window-manager
 * events and shows the subclass title, or cached news if the cache is newer than the build. It
 * then starts a BackgroundWorker that downloads fresh news, rewrites the cache, and on completion
 * replaces the shown text and raises contentChanged. Finish undoes the subscriptions and cancels
 * the download.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

internal abstract class StartPageBase : ViewModelBase, IStyledControl, IItemCollection
{
	private IToggleControl primary;

	private IToggleControl secondary;

	private IToggleControl pending;

	private IToggleControl archive;

	private IToggleControl backup;

	private StringValue theme;

	private StringValue style;

	private StringValue format;

	private string name;

	private ContentChangedHandler contentChanged;

	private LayoutChangedHandler layoutChanged;

	private readonly IAppConsts appConsts;

	private readonly IWorkspaceBase workareaModel;

	private readonly IHierarchyNode windowManagerModel;

	private readonly IColorResolver recentWindowManager;

	private readonly AppLicense appLicense;

	private readonly IConnectionInfo appInfo;

	private string downloadedNews;

	private BackgroundWorker newsWorker;

	protected StartPageBase(IAppConsts appConsts, IWorkspaceBase workareaModel, IHierarchyNode windowManagerModel, IColorResolver recentWindowManager, AppLicense appLicense, IConnectionInfo appInfo)
	{
		if (appConsts == null)
		{
			throw new ArgumentNullException("appConsts");
		}
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (windowManagerModel == null)
		{
			throw new ArgumentNullException("windowManagerModel");
		}
		if (recentWindowManager == null)
		{
			throw new ArgumentNullException("recentWindowManager");
		}
		if (appLicense == null)
		{
			throw new ArgumentNullException("appLicense");
		}
		if (appInfo == null)
		{
			throw new ArgumentNullException("appInfo");
		}
		this.appConsts = appConsts;
		this.workareaModel = workareaModel;
		this.windowManagerModel = windowManagerModel;
		this.recentWindowManager = recentWindowManager;
		this.appLicense = appLicense;
		this.appInfo = appInfo;
		// Each toggle runs its action when triggered. The primary one calls the subclass's
		// RefreshData.
		SetPrimary(new ChangeNotifier(RefreshData));
		SetSecondary(new ChangeNotifier(OpenHomePage));
		SetPending(new ChangeNotifier(OpenDocumentation));
		SetArchive(new ChangeNotifier(OpenSupport));
		SetBackup(new ChangeNotifier(OpenPurchasePage));
		SetTheme(new StringValue(this.appConsts.GetVersionText()));
		SetStyle(new StringValue());
		SetFormat(new StringValue());
		// Must follow SetStyle, SetFormat and SetBackup, because UpdateLicenseInfo writes into
		// those objects.
		UpdateLicenseInfo();
		// The text stays empty until RaiseCompleted puts the title or cached news in it.
		SetNameText(string.Empty);
	}

	protected abstract string GetTitle();

	protected abstract void RefreshData();

	public override void RaiseCompleted()
	{
		SetName("Start Page");
		downloadedNews = string.Empty;
		workareaModel.AddRefreshRequested(OnRefreshRequested);
		windowManagerModel.AddSyncedHandler(OnSynced);
		// The title is set first, so it remains whenever the cache is missing, stale, empty or
		// unreadable.
		SetNameText(GetTitle());
		if (File.Exists(NewsCacheFile()))
		{
			try
			{
				// Only a cache file created after the build date is used. Any read error is
				// swallowed and the title is kept.
				if (File.GetCreationTime(NewsCacheFile()) > appConsts.BuildDate())
				{
					string text = File.ReadAllText(NewsCacheFile(), Encoding.UTF8);
					if (text.Length != 0)
					{
						SetNameText(text);
					}
				}
			}
			catch (Exception)
			{
			}
		}
		// Subscribers are notified once here, before the download, so the title or cached news
		// shows right away.
		contentChanged?.Invoke();
		// Cancellation support is what Finish relies on to stop the download.
		newsWorker = new BackgroundWorker
		{
			WorkerReportsProgress = true,
			WorkerSupportsCancellation = true
		};
		newsWorker.DoWork += NewsWorker_DoWork;
		newsWorker.RunWorkerCompleted += NewsWorker_RunWorkerCompleted;
		newsWorker.RunWorkerAsync();
		base.RaiseCompleted();
	}

	public StartPageItem[] GetItems()
	{
		// One item is made per window-manager registration, in registration order.
		return Enumerable.ToArray(windowManagerModel.Registrations().Select(CreateItem));
	}

	public void AddItem(StartPageItem item)
	{
		// Nothing is stored; the item's RecentWindow is handed to TryExecute.
		recentWindowManager.TryExecute(item.RecentWindow);
	}

	protected override bool CanExecute()
	{
		return true;
	}

	/// <summary>
	/// Requires that RaiseCompleted ran first, because newsWorker is only created there.
	/// </summary>
	protected override void Finish()
	{
		workareaModel.RemoveRefreshRequested(OnRefreshRequested);
		windowManagerModel.RemoveSyncedHandler(OnSynced);
		if (newsWorker.IsBusy)
		{
			newsWorker.CancelAsync();
		}
	}

	/// <summary>
	/// Runs on the worker thread. Any failure while building the URL or opening the stream leaves
	/// response null, and the method then ends without changing downloadedNews.
	/// </summary>
	private void NewsWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		WebClient webClient = new WebClient();
		Stream response;
		try
		{
			// The news URL varies by state: anonymous when not connected, licensed when registered
			// and not expired.
			bool isAnonymous = !appInfo.IsConnected();
			bool isLicensed = appLicense.IsRegistered() && !appLicense.IsExpired();
			string uriString = appConsts.GetNewsUrl(isAnonymous, isLicensed);
			response = webClient.OpenRead(uriString);
		}
		catch
		{
			response = null;
		}
		// Cancellation is checked only once the stream is open. A cancelled run returns before
		// reading, so the completion handler keeps the current text.
		if (newsWorker.CancellationPending)
		{
			e.Cancel = true;
			return;
		}
		if (response == null)
		{
			return;
		}
		using (StreamReader streamReader = new StreamReader(response))
		{
			downloadedNews = streamReader.ReadToEnd();
			streamReader.Close();
		}
		response.Close();
		// Failures while writing the cache are ignored; the downloaded text is still shown this
		// session.
		try
		{
			if (File.Exists(NewsCacheFile()))
			{
				File.Delete(NewsCacheFile());
			}
			EnvironmentInfo.EnsureDirectoryExists(NewsCacheFile());
			File.WriteAllText(NewsCacheFile(), downloadedNews, Encoding.UTF8);
		}
		catch (Exception)
		{
		}
	}

	private void NewsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// An empty download, including a failed one (downloadedNews stays at the empty value
		// RaiseCompleted set), keeps the current text.
		if (!(downloadedNews == string.Empty) && !e.Cancelled)
		{
			SetNameText(downloadedNews);
			contentChanged?.Invoke();
		}
	}

	private void OpenDocumentation()
	{
		Process.Start(appConsts.DocumentationUrl());
	}

	private void OpenHomePage()
	{
		Process.Start(appConsts.HomePageUrl());
	}

	private void OpenSupport()
	{
		Process.Start(appConsts.SupportUrl());
	}

	private void OpenPurchasePage()
	{
		Process.Start(appConsts.PurchaseUrl());
	}

	/// <summary>
	/// Three cases are handled. When connected, the database is shown and Backup selected. When
	/// registered, the owner's name is shown and Backup cleared. Otherwise the evaluation days are
	/// shown, e.g. DaysLeft 5 gives a "5 day(s) left" line, and Backup is selected.
	/// </summary>
	private void UpdateLicenseInfo()
	{
		if (appInfo.IsConnected())
		{
			Style().SetCurrent(appInfo.Database());
			Format().SetCurrent(string.Empty);
			Backup().SetSelected(true);
		}
		else if (appLicense.IsRegistered())
		{
			Style().SetCurrent("Registered to:");
			Format().SetCurrent(appLicense.GetRegistration().GetOwnerName());
			Backup().SetSelected(false);
		}
		else
		{
			Style().SetCurrent($"Evalution period: {appLicense.DaysLeft()} day(s) left.");
			Format().SetCurrent(string.Empty);
			Backup().SetSelected(true);
		}
	}

	/// <summary>
	/// Re-evaluated on each workspace refresh request, so connection or license changes reach the
	/// texts.
	/// </summary>
	private void OnRefreshRequested()
	{
		UpdateLicenseInfo();
	}

	/// <summary>
	/// A window-manager sync is forwarded to layoutChanged subscribers.
	/// </summary>
	private void OnSynced()
	{
		layoutChanged?.Invoke();
	}

	public IToggleControl Primary()
	{
		return primary;
	}

	private void SetPrimary(IToggleControl value)
	{
		primary = value;
	}

	public IToggleControl Secondary()
	{
		return secondary;
	}

	private void SetSecondary(IToggleControl value)
	{
		secondary = value;
	}

	public IToggleControl Pending()
	{
		return pending;
	}

	private void SetPending(IToggleControl value)
	{
		pending = value;
	}

	public IToggleControl Archive()
	{
		return archive;
	}

	private void SetArchive(IToggleControl value)
	{
		archive = value;
	}

	public IToggleControl Backup()
	{
		return backup;
	}

	private void SetBackup(IToggleControl value)
	{
		backup = value;
	}

	public StringValue Theme()
	{
		return theme;
	}

	private void SetTheme(StringValue value)
	{
		theme = value;
	}

	public StringValue Style()
	{
		return style;
	}

	private void SetStyle(StringValue value)
	{
		style = value;
	}

	public StringValue Format()
	{
		return format;
	}

	private void SetFormat(StringValue value)
	{
		format = value;
	}

	public string Name()
	{
		return name;
	}

	private void SetNameText(string value)
	{
		name = value;
	}

	private string NewsCacheFile()
	{
		return appConsts.NewsCacheFilePath();
	}

	/// <summary>
	/// Same lock-free pattern as the other handler methods: retry the compare-exchange until the
	/// field still holds the delegate the combine was built from.
	/// </summary>
	public void AddUpdatedHandler(ContentChangedHandler handler)
	{
		ContentChangedHandler val = contentChanged;
		while (true)
		{
			ContentChangedHandler val2 = val;
			ContentChangedHandler value = (ContentChangedHandler)Delegate.Combine(val2, handler);
			val = Interlocked.CompareExchange(ref contentChanged, value, val2);
			if ((object)val == val2)
			{
				break;
			}
		}
	}

	public void RemoveUpdatedHandler(ContentChangedHandler handler)
	{
		ContentChangedHandler val = contentChanged;
		while (true)
		{
			ContentChangedHandler val2 = val;
			ContentChangedHandler value = (ContentChangedHandler)Delegate.Remove(val2, handler);
			val = Interlocked.CompareExchange(ref contentChanged, value, val2);
			if ((object)val == val2)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Despite its name, this subscribes to layoutChanged, which OnSynced raises.
	/// </summary>
	public void AddRemovedHandler(LayoutChangedHandler handler)
	{
		LayoutChangedHandler val = layoutChanged;
		while (true)
		{
			LayoutChangedHandler val2 = val;
			LayoutChangedHandler value = (LayoutChangedHandler)Delegate.Combine(val2, handler);
			val = Interlocked.CompareExchange(ref layoutChanged, value, val2);
			if ((object)val == val2)
			{
				break;
			}
		}
	}

	public void RemoveRemovedHandler(LayoutChangedHandler handler)
	{
		LayoutChangedHandler val = layoutChanged;
		while (true)
		{
			LayoutChangedHandler val2 = val;
			LayoutChangedHandler value = (LayoutChangedHandler)Delegate.Remove(val2, handler);
			val = Interlocked.CompareExchange(ref layoutChanged, value, val2);
			if ((object)val == val2)
			{
				break;
			}
		}
	}

	/// <summary>
	/// The color comes from recentWindowManager for each descriptor, while the other fields are
	/// copied from it.
	/// </summary>
	private StartPageItem CreateItem(ConnectionDescriptor descriptor)
	{
		return new StartPageItem(descriptor.Title, descriptor.Description, descriptor.WindowType, descriptor, recentWindowManager.GetColor(descriptor));
	}
}
