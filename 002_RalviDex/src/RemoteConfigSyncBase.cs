/*
 * Backs a page that shows license status, link commands, a style choice and a news description,
 * and builds a legend from the document tree's field values. Reset subscribes to the node view and
 * the document tree, keeps the newer of the default description and a cached copy on disk, and
 * starts a BackgroundWorker. That worker downloads fresh news and rewrites the cache. When it
 * finishes, the download replaces the description only if its newest dated entry is not older, and
 * the content-changed event fires. Execute undoes Reset's subscriptions and requests cancellation
 * of a running download.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

internal abstract class RemoteConfigSyncBase : CommandBase2, IPageIndexSet, IDataNode
{
    IEditorState _siv_first_key;
    IEditorState _siv_second_link_command;
    IEditorState _siv_title_link_command;
    IEditorState _siv_fourth_key;
    IEditorState _siv_locale_link_command;
    TextObservable _siv_host_text;
    TextObservable _siv_second_value;
    TextObservable _siv_third_value;
    String _siv_description;
    BoolSetting _siv_first_order;
    BoolSetting _siv_second_order;
    IEditorState _siv_name;

    event TextHandler? siv_content_changed;
    event ExitHandler2? siv_rows_changed;

    readonly ISettingsProvider _siv_effective_configuration;
    readonly INodeView _siv_holder;
    readonly IDocumentTree _siv_client_catalog;
    readonly IPageColorProvider _fabric;
    readonly ISchemaLookup _siv_sentry_condition;
    readonly UsageLimit _siv_usage_limit;
    readonly IPageInfo _siv_page_info;

    /// <summary>
    /// _lic_latest_news_content holds the last download, and _lic_latest_news_date_time holds the
    /// newest entry date of the description in use. Reset and the worker write them, and
    /// RunWorkerCompleted compares them.
    /// </summary>
    String? _lic_latest_news_content;
    DateTime _lic_latest_news_date_time;

    readonly String _lic_latest_news_message;

    BackgroundWorker? _lic_news_downloader_worker;

    protected abstract String GetDefaultDescription();

    protected abstract void RunAction();

    protected RemoteConfigSyncBase(ISettingsProvider settings,
        INodeView nodeView,
        IDocumentTree documentTree,
        IPageColorProvider colorProvider,
        ISchemaLookup schemaLookup,
        UsageLimit usageLimit,
        IPageInfo pageInfo)
    {
        _siv_effective_configuration = settings ?? throw new ArgumentNullException(StringLookup.GetString(-1399684265));
        _siv_holder = nodeView ?? throw new ArgumentNullException(StringLookup.GetString(-1399684262));
        _siv_client_catalog = documentTree ?? throw new ArgumentNullException(StringLookup.GetString(-1399684243));
        _fabric = colorProvider ?? throw new ArgumentNullException(StringLookup.GetString(-1399684240));
        _siv_sentry_condition = schemaLookup ?? throw new ArgumentNullException(StringLookup.GetString(-1399684229));
        _siv_usage_limit = usageLimit ?? throw new ArgumentNullException(StringLookup.GetString(-1399684978));
        _siv_page_info = pageInfo ?? throw new ArgumentNullException(StringLookup.GetString(-1399684975));

        // _siv_first_key and _siv_name both run the subclass's RunAction, while the other three
        // states open links taken from the settings.
        _siv_first_key = new StateNotifier(new PageEndHandler(RunAction));
        _siv_second_link_command = new StateNotifier(new PageEndHandler(siv_open_second_link));
        _siv_title_link_command = new StateNotifier(new PageEndHandler(siv_open_title_link));
        _siv_fourth_key = new StateNotifier(new PageEndHandler(siv_open_third_link));
        _siv_locale_link_command = new StateNotifier(new PageEndHandler(siv_open_locale_link));

        _siv_host_text = new TextObservable(_siv_effective_configuration.GetHostName());
        _siv_second_value = new TextObservable();
        _siv_third_value = new TextObservable();

        // The flag is true when the host's font name equals SettingKeys.PortKey(), and the two
        // BoolSettings start as opposites of each other from it.
        var isSecondStyle = _siv_holder.Host().Records().GetFontName() == SettingKeys.PortKey();

        _siv_first_order = new BoolSetting(!isSecondStyle);
        GetFirstOrder().AddChangedHandler(new ValueChangedHandler<Boolean>(siv_application_current_style_changed));

        _siv_second_order = new BoolSetting(isSecondStyle);
        GetSecondOrder().AddChangedHandler(new ValueChangedHandler<Boolean>(siv_application_current_style_changed));

        _siv_name = new StateNotifier(new PageEndHandler(RunAction));

        // This call must come after the TextObservables and the locale link state are created,
        // because it writes to GetSecondValue, GetThirdValue and GetFifthKey.
        siv_update_license_state();

        _siv_description = String.Empty;
        _lic_latest_news_message = String.Empty;
        _lic_latest_news_date_time = DateTime.Now;
    }

    void siv_application_current_style_changed(Boolean value)
    {
        // Both settings call this handler and the value passed in is ignored: the font name
        // becomes HostKey when the first order is true and PortKey otherwise.
        _siv_holder.Host().Records().SetFontName(GetFirstOrder().GetValue() ? SettingKeys.HostKey() : SettingKeys.PortKey());
    }

    public override void Reset()
    {
        SetText(StringLookup.GetString(-1399684956));

        // Starting from String.Empty means a download that fails before reading leaves this empty,
        // so RunWorkerCompleted changes nothing.
        _lic_latest_news_content = String.Empty;

        _siv_holder.AddStateChangedHandler(new CloseHandler(siv_holder_activated));
        _siv_client_catalog.AddRowFilter(new PageStartHandler(siv_on_rows_changed));

        _siv_description = GetDefaultDescription();

        // The baseline date is the newest entry in the subclass's default description, or
        // DateTime.MinValue if it has no dated entries or does not parse.
        _lic_latest_news_date_time = siv_get_xml_file_last_news_date_and_time(GetDescription());

        if (File.Exists(siv_latest_news_file_path()))
        {
            // A missing, unreadable or empty cache leaves the default description in place, and
            // any read error is swallowed.
            try
            {
                var cachedContent = File.ReadAllText(siv_latest_news_file_path(), Encoding.UTF8);

                if (cachedContent.Length != 0)
                {
                    var cachedDate =
                        siv_get_xml_file_last_news_date_and_time(cachedContent);

                    // The cache wins ties: when both newest dates are equal, the cached text
                    // replaces the default one.
                    if (cachedDate >= _lic_latest_news_date_time)
                    {
                        _lic_latest_news_date_time = cachedDate;

                        _siv_description = cachedContent;
                    }
                }
            }
            catch (Exception)
            {
                // Nothing
            }
        }

        // A new worker is created on each Reset. It supports cancellation because Execute may call
        // CancelAsync while it runs.
        _lic_news_downloader_worker = new BackgroundWorker
        {
            WorkerReportsProgress = true,
            WorkerSupportsCancellation = true
        };

        _lic_news_downloader_worker.DoWork += new DoWorkEventHandler(siv_news_downloader_DoWork);
        _lic_news_downloader_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(siv_news_downloader_RunWorkerCompleted);
        _lic_news_downloader_worker.RunWorkerAsync();

        base.Reset();
    }

    public LegendEntry[] GetIndexes()
    {
        // Builds one legend entry per field value of the document tree. Each entry carries the
        // value's three parts, the value itself as owner, its colour from the colour provider and
        // its active flag.
        return _siv_client_catalog.GetFieldValues()
                                  .Select(
                                        value => new LegendEntry(value.GetFirstPart(),
                                                                 value.GetSecondPart(),
                                                                 value.GetThirdPart(),
                                                                 value,
                                                                 _fabric.GetColor(value),
                                                                 value.IsActive()))
                                  .ToArray();
    }

    public void AddIndex(LegendEntry entry)
    {
        // The owner is added only when the colour provider has no colour for it yet and the schema
        // lookup reports the entry's name plus a fixed suffix as active. Otherwise the call does
        // nothing.
        if (!_fabric.IsColored(entry.GetOwner()) &&
             _siv_sentry_condition.IsActive(entry.GetName() + StringLookup.GetString(-1399684939)))
        {
            _siv_client_catalog.AddFieldValue(entry.GetOwner());
        }
    }

    public void RemoveIndex(LegendEntry entry)
    {
        _siv_client_catalog.RemoveFieldValue(entry.GetOwner());
    }

    protected override Boolean CanExecute()
    {
        return true;
    }

    protected override void Execute()
    {
        // Undoes the two subscriptions made in Reset, relying on the new handlers comparing equal
        // to those added there.
        _siv_holder.RemoveStateChangedHandler(new CloseHandler(siv_holder_activated));
        _siv_client_catalog.RemoveRowFilter(new PageStartHandler(siv_on_rows_changed));

        // CancelAsync only sets CancellationPending. DoWork checks it once, after the request has
        // been opened, so a request already in progress is not interrupted.
        if (_lic_news_downloader_worker is { IsBusy: true })
        {
            _lic_news_downloader_worker.CancelAsync();
        }
    }

    /// <summary>
    /// Runs on the worker's thread. The request address is built from whether the settings are
    /// disabled, whether a license is held and not expiring soon, and the host's counter. Any
    /// failure here or in OpenRead yields a null stream.
    /// </summary>
    void siv_news_downloader_DoWork(Object? sender, DoWorkEventArgs e)
    {
        Stream? newsStream;

        var webClient = new WebClient();

        TlsConfigurator.ConfigureTls();

        try
        {
            var isDisabled = _siv_effective_configuration.IsEnabled() is false;

            var isLicensed = _siv_usage_limit.IsLicensed() && _siv_usage_limit.IsExpiredSoon() is false;

            var newsAddress = _siv_effective_configuration.FormatLabel(isDisabled,
                                            isLicensed,
                                            _siv_holder.Host().Counter().Count());

            newsStream = webClient.OpenRead(newsAddress);
        }
        catch
        {
            newsStream = null;
        }

        // A pending cancellation takes priority over a successful open: setting e.Cancel makes
        // RunWorkerCompleted see Cancelled and skip the update.
        if (_lic_news_downloader_worker?.CancellationPending is true)
        {
            e.Cancel = true;

            return;
        }

        if (newsStream is null)
        {
            return;
        }

        using (var reader = new StreamReader(newsStream))
        {
            _lic_latest_news_content = reader.ReadToEnd();
        }

        newsStream.Close();

        // An empty response is not written, so an existing cache survives a blank download.
        if (_lic_latest_news_content?.Length is 0)
        {
            return;
        }

        try
        {
            // The old cache file is deleted and its directory created before writing. Any file
            // error is ignored and only affects what the next Reset finds.
            if (File.Exists(siv_latest_news_file_path()))
            {
                File.Delete(siv_latest_news_file_path());
            }

            PathUtil.EnsureDirectoryExists(siv_latest_news_file_path());

            File.WriteAllText(siv_latest_news_file_path(), _lic_latest_news_content, Encoding.UTF8);
        }
        catch (Exception)
        {
            // Nothing
        }
    }

    void siv_news_downloader_RunWorkerCompleted(Object? sender, RunWorkerCompletedEventArgs e)
    {
        // Applies the download only if something was read, the worker was not cancelled, and its
        // newest entry date is at least that of the current description.
        if (_lic_latest_news_content != String.Empty &&
            e.Cancelled is false &&
            siv_get_xml_file_last_news_date_and_time(_lic_latest_news_content!) >= _lic_latest_news_date_time)
        {
            _siv_description = _lic_latest_news_content!;

            // Subscribers receive _lic_latest_news_message, not the downloaded text, and read the
            // new text through GetDescription.
            siv_content_changed?.Invoke(_lic_latest_news_message);
        }
    }

    void siv_open_title_link()
    {
        ProcessHelper.OpenTarget(_siv_effective_configuration.GetTitle());
    }

    void siv_open_second_link()
    {
        ProcessHelper.OpenTarget(_siv_effective_configuration.GetSecondLink());
    }

    void siv_open_third_link()
    {
        ProcessHelper.OpenTarget(_siv_effective_configuration.GetThirdLink());
    }

    void siv_open_locale_link()
    {
        ProcessHelper.OpenTarget(_siv_effective_configuration.GetLocale());
    }

    void siv_update_license_state()
    {
        // Three exclusive cases, checked in this order. If the settings are enabled, the page
        // shows the status suffix and selects the fifth key by the debug flag. Otherwise, if a
        // license is held, it shows the licensee and clears the key. Otherwise it shows the
        // remaining-uses count between two looked-up strings and selects the key.
        if (_siv_effective_configuration.IsEnabled())
        {
            GetSecondValue().SetValue(_siv_page_info.GetStatusSuffix());
            GetThirdValue().SetValue(String.Empty);
            GetFifthKey().SetSelected(_siv_effective_configuration.IsDebug());

            return;
        }

        if (_siv_usage_limit.IsLicensed())
        {
            GetSecondValue().SetValue(StringLookup.GetString(-1399678504));
            GetThirdValue().SetValue(_siv_usage_limit.GetLicense().GetLicensee());
            GetFifthKey().SetSelected(false);

            return;
        }

        GetSecondValue().SetValue($"{StringLookup.GetString(-1399685119)}{_siv_usage_limit.GetRemainingUses()}{StringLookup.GetString(-1399685094)}");
        GetThirdValue().SetValue(String.Empty);
        GetFifthKey().SetSelected(true);
    }

    void siv_holder_activated()
    {
        // Runs each time the node view raises its state-changed event while subscribed, so license
        // changes show without a new Reset.
        siv_update_license_state();
    }

    void siv_on_rows_changed()
    {
        siv_rows_changed?.Invoke();
    }

    /// <summary>
    /// Returns the latest date found in one attribute of the selected nodes, parsed with a fixed
    /// format in the invariant culture; for example, entries dated D1 and a later D2 give D2.
    /// Values that fail to parse are skipped. Malformed XML or any other error gives
    /// DateTime.MinValue for the whole text, as does text with no dated entries.
    /// </summary>
    static DateTime siv_get_xml_file_last_news_date_and_time(String content)
    {
        var latestDate = DateTime.MinValue;

        // With no resolver set, external references in the XML are not fetched while loading.
        var document = new XmlDocument { XmlResolver = null };

        try
        {
            document.LoadXml(content);

            var nodes = document.SelectNodes(StringLookup.GetString(-1399685066));

            if (nodes != null)
            {
                foreach (XmlNode node in nodes)
                {
                    if (node.Attributes != null && node.Attributes.Count != 0)
                    {
                        var attribute = node.Attributes[StringLookup.GetString(-1399685041)];

                        if (attribute != null)
                        {
                            try
                            {
                                var date = DateTime.ParseExact(attribute.Value, StringLookup.GetString(-1399685030), CultureInfo.InvariantCulture);

                                if (date >= latestDate)
                                {
                                    latestDate = date;
                                }
                            }
                            catch (FormatException)
                            {
                                // Nothing
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
            latestDate = DateTime.MinValue;
        }

        return latestDate;
    }

    public IEditorState GetFirstKey()
    {
        return _siv_first_key;
    }

    public IEditorState GetSecondKey()
    {
        return _siv_second_link_command;
    }

    public IEditorState GetThirdKey()
    {
        return _siv_title_link_command;
    }

    public IEditorState GetFourthKey()
    {
        return _siv_fourth_key;
    }

    public IEditorState GetFifthKey()
    {
        return _siv_locale_link_command;
    }

    public TextObservable GetFirstValue()
    {
        return _siv_host_text;
    }

    public TextObservable GetSecondValue()
    {
        return _siv_second_value;
    }

    public TextObservable GetThirdValue()
    {
        return _siv_third_value;
    }

    public String GetDescription()
    {
        return _siv_description;
    }

    public virtual Boolean IsUnique()
    {
        return _siv_holder.Host().IsSingleInstance();
    }

    public BoolSetting GetFirstOrder()
    {
        return _siv_first_order;
    }

    public BoolSetting GetSecondOrder()
    {
        return _siv_second_order;
    }

    public IEditorState GetName()
    {
        return _siv_name;
    }

    String siv_latest_news_file_path()
    {
        // The news cache path is the collection name from the settings, read again on each call.
        return _siv_effective_configuration.GetCollectionName();
    }

    public void AddHandler(TextHandler handler)
    {
        siv_content_changed += handler;
    }

    public void RemoveHandler(TextHandler handler)
    {
        siv_content_changed -= handler;
    }

    public void AddChangeHandler(ExitHandler2 handler)
    {
        siv_rows_changed += handler;
    }

    public void RemoveChangeHandler(ExitHandler2 handler)
    {
        siv_rows_changed -= handler;
    }
}
