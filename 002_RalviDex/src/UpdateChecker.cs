/*
 * Looks for newer product versions in the background by downloading an XML list, turning every
 * entry newer than the installed version into release-note text, and notifying listeners when any
 * is found. An automatic check is armed by CheckIfDue once the interval has passed and runs when
 * the host reports Started; CheckNow runs a manual check behind a wait dialog. Both paths go
 * through StartWorker, whose DoCheck runs on a worker thread and sets _updateFound, _error and the
 * notes that the completion handler reads afterwards. The static _current refers to the instance
 * with an armed automatic check, so CheckNow can cancel it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

internal sealed class UpdateChecker : StatefulBase, IPageCommandsBase, IPageActions
{
	private string _releaseNotes;
	private BeginHandler _updateListeners;
	private readonly IServerContract _serverView;
	private readonly INodeView _nodeView;
	private readonly ISessionCommands _session;
	private readonly ISettingsProvider _settings;
	private readonly IPageInfo _pageInfo;
	private readonly UsageLimit _usageLimit;
	private BackgroundWorker _worker;
	private bool _manualCheck;
	private bool _updateFound;
	private static UpdateChecker _current;
	private Exception _error;

	public UpdateChecker(ISettingsProvider settings, IPageInfo pageInfo, UsageLimit usageLimit, IServerContract serverView, INodeView nodeView, ISessionCommands session)
	{
		if (settings == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399655545));
		}
		if (pageInfo == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399655542));
		}
		if (usageLimit == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399655523));
		}
		if (serverView == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399655520));
		}
		if (nodeView == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399655509));
		}
		if (session == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399655490));
		}
		_settings = settings;
		_pageInfo = pageInfo;
		_usageLimit = usageLimit;
		_serverView = serverView;
		_nodeView = nodeView;
		_session = session;
		// Release notes start empty, so GetReleaseNotes returns an empty string until a check
		// finds an update.
		SetReleaseNotes(string.Empty);
	}

	/// <summary>
	/// 到期时在后台检查新版本。
	/// </summary>
	public void CheckIfDue()
	{
		// Example: a last check ten days ago with a seven-day interval gives 10 >= 7, so a check
		// is armed; the stored value is today's midnight, so the next interval counts from the
		// start of the day.
		if ((DateTime.Now - _nodeView.Host().GetLastCheckDate()).TotalDays >= _nodeView.Host().GetCheckIntervalDays())
		{
			_current = this;
			_manualCheck = false;
			_nodeView.Host().SetLastCheckDate(DateTime.Now.Date);
			// No download starts here; the worker runs only when the host later reports Started.
			_serverView.AddStateChangedHandler(new PageEntryListHandler(OnHostStateChanged));
		}
	}

	public void CheckNow()
	{
		// Asks a running automatic check to stop before the manual one starts.
		_current?.CancelWorker();
		_manualCheck = true;
		StartWorker();
		_session.ShowWaitDialog(StringLookup.GetString(-1399655487), StringLookup.GetString(-1399671800), StringLookup.GetString(-1399655449));
		// Once ShowWaitDialog returns, a worker still running is asked to cancel, and its
		// completion handler then does nothing.
		CancelWorker();
	}

	public override void ApplyChanges()
	{
		ProcessHelper.OpenTarget(_settings.GetBuildNumber());
		CompleteLoad();
	}

	protected override bool CanRefresh()
	{
		return true;
	}

	protected override void ResetStages()
	{
		base.ResetStages();
		CancelWorker();
		// Clears the static reference only when it still points here, so resetting an older
		// instance leaves a newer one's check in place.
		if (this == _current)
		{
			_current = null;
		}
	}

	private void OnHostStateChanged(HostState state)
	{
		switch (state)
		{
			case HostState.Started:
				StartWorker();
				return;
			case HostState.Stopped:
				_serverView.RemoveStateChangedHandler(new PageEntryListHandler(OnHostStateChanged));
				CancelWorker();
				return;
			// Idle needs no action; any value other than these three throws.
			case HostState.Idle:
				return;
			default:
				throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399655439));
		}
	}

	private void StartWorker()
	{
		// Each call creates a new worker and overwrites _worker, so CancelWorker afterwards
		// reaches only the newest one.
		_worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
		_worker.DoWork += new DoWorkEventHandler(DoCheck);
		_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((sender, e) =>
		{
			if (e.Cancelled)
			{
				return;
			}
			// A manual check with no update always gets a message: the error text if the check
			// failed, otherwise a no-update notice naming the product. An automatic check that
			// finds nothing or fails shows nothing.
			if (_manualCheck && !_updateFound)
			{
				_session.SetTitle(StringLookup.GetString(-1399674446));
				if (_error != null)
				{
					_session.ShowMessage(_error.Message);
					return;
				}
				if (!_updateFound)
				{
					_session.ShowMessage(StringLookup.GetString(-1399656418) + _settings.GetProductName() + StringLookup.GetString(-1399670158));
					return;
				}
			}
			else if (_updateFound)
			{
				// Only manual checks showed the wait dialog, so only they close it before the
				// listeners run.
				if (_manualCheck)
				{
					_session.CloseWaitDialog();
				}
				_updateListeners?.Invoke();
			}
		});
		_worker.RunWorkerAsync();
	}

	private void DoCheck(object sender, DoWorkEventArgs e)
	{
		_updateFound = false;
		_error = null;
		// Delays the download while polling for cancellation every 50 ms: 10 × 50 = 500 ms for a
		// manual check, 100 × 50 = 5000 ms for an automatic one.
		for (int i = _manualCheck ? 10 : 100; i > 0; i--)
		{
			if (_worker.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			Thread.Sleep(50);
		}
		try
		{
			WebClient client = new WebClient();
			TlsConfigurator.ConfigureTls();
			// The address depends on whether the licence is valid and not about to expire, and on
			// the host's update channel.
			bool licensed = _usageLimit.IsLicensed() && !_usageLimit.IsExpiredSoon();
			string address = _settings.FormatLabel(true, licensed, _nodeView.Host().GetUpdateChannel());
			Stream stream = client.OpenRead(address);
			if (_worker.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			if (stream == null)
			{
				// A null stream ends the check with no update and no error.
				return;
			}
			try
			{
				ParseUpdates(stream);
			}
			finally
			{
				stream.Close();
			}
		}
		catch (Exception ex)
		{
			// Any failure, including the configuration exceptions ParseUpdates throws for empty
			// content or no matching nodes, is kept for the completion handler instead of escaping
			// the worker.
			_error = ex;
		}
	}

	private void ParseUpdates(Stream stream)
	{
		// A null XmlResolver stops the document from fetching external resources while loading.
		XmlDocument document = new XmlDocument { XmlResolver = null };
		using (StreamReader reader = new StreamReader(stream))
		{
			// Reading into a string first lets an empty response be reported as its own error
			// instead of as an XML load failure.
			string content = reader.ReadToEnd();
			if (content.Length == 0)
			{
				throw new ConfigurationException3(StringLookup.GetString(-1399655676));
			}
			using (StringReader contentReader = new StringReader(content))
			{
				document.Load(contentReader);
			}
		}

		XmlNodeList nodes = document.SelectNodes(StringLookup.GetString(-1399685066));
		if (nodes == null || nodes.Count == 0)
		{
			throw new ConfigurationException3(StringLookup.GetString(-1399655664));
		}

		Version installedVersion = ProcessHelper.GetProductVersion();
		Version latestVersion = new Version(0, 0);
		string notes;
		using (StringWriter writer = new StringWriter())
		{
			XmlWriterSettings writerSettings = new XmlWriterSettings { OmitXmlDeclaration = true };
			foreach (XmlNode node in nodes)
			{
				// Entries are skipped without error when they lack attributes, a version, a
				// version newer than the installed one, a date attribute or a date in the exact
				// expected format.
				if (node.Attributes == null || node.Attributes.Count == 0)
				{
					continue;
				}
				XmlAttribute versionAttribute = node.Attributes[StringLookup.GetString(-1399655638)];
				if (versionAttribute == null)
				{
					continue;
				}
				Version version = VersionParser.ParseVersion(versionAttribute.Value);
				if (version <= installedVersion)
				{
					continue;
				}
				XmlAttribute dateAttribute = node.Attributes[StringLookup.GetString(-1399685041)];
				if (dateAttribute == null)
				{
					continue;
				}
				DateTime releaseDate;
				try
				{
					releaseDate = DateTime.ParseExact(dateAttribute.Value, StringLookup.GetString(-1399685030), CultureInfo.InvariantCulture);
				}
				catch (FormatException)
				{
					continue;
				}
				// Example: with 2.1 installed and entries 2.0, 2.2 and 2.3, 2.0 is skipped, the
				// 2.2 and 2.3 entries are written in document order between header and trailer
				// lines, and latestVersion ends at 2.3.
				writer.WriteLine(StringLookup.GetString(-1399655611) + VersionParser.FormatVersion(version) + StringLookup.GetString(-1399655575) + releaseDate.ToShortDateString() + StringLookup.GetString(-1399655557));
				using (XmlWriter xmlWriter = XmlWriter.Create(writer, writerSettings))
				{
					node.WriteTo(xmlWriter);
					xmlWriter.Flush();
				}
				writer.WriteLine(StringLookup.GetString(-1399656305));
				if (latestVersion < version)
				{
					latestVersion = version;
				}
			}
			notes = writer.ToString();
		}

		// Any written entry makes the notes non-empty, so the flag means at least one entry passed
		// every check; otherwise the earlier release notes stay unchanged.
		_updateFound = notes != string.Empty;
		if (_updateFound)
		{
			SetReleaseNotes(StringLookup.GetString(-1399656302) + _settings.GetVersionLabel() + StringLookup.GetString(-1399656249) + latestVersion + StringLookup.GetString(-1399656240) + _pageInfo.GetFullName() + StringLookup.GetString(-1399656229) + notes + StringLookup.GetString(-1399656443));
		}
	}

	private void CancelWorker()
	{
		if (_worker != null && _worker.IsBusy)
		{
			// CancelAsync only sets CancellationPending, so DoCheck stops at its next poll or
			// after the download returns, not at once.
			_worker.CancelAsync();
		}
	}

	public string GetReleaseNotes()
	{
		return _releaseNotes;
	}

	private void SetReleaseNotes(string notes)
	{
		_releaseNotes = notes;
	}

	public override bool IsCancelable()
	{
		return false;
	}

	public void AddUpdateListener(BeginHandler handler)
	{
		_updateListeners += handler;
	}

	public void RemoveUpdateListener(BeginHandler handler)
	{
		_updateListeners -= handler;
	}
}
