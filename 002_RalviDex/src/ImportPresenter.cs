/*
 * Drives a license-key entry page. Key text typed into the observable rows unlocks or locks the
 * apply action. ApplyChanges parses the key and fires an activation request on a new thread. It
 * then assigns the license to the shared usage limit. If the license proves exhausted or expired,
 * the previous license is assigned back. Otherwise it shows a status message, stores the key in
 * the node view and completes the load. The editor-state callback opens the locale target from
 * settings.
 */
using System;
using System.Net;
using System.Threading;

/// <summary>
/// Every collaborator is required, and the constructor rejects a null for each one.
/// </summary>
internal sealed class ImportPresenter : StatefulBase, IRowSource, IPageActions
{
    #region Fields

    /// <summary>
    /// Holds the key text the user types. Its change handler keeps the apply lock in step with
    /// whether any text is present.
    /// </summary>
    private TextObservable _rows;

    private IEditorState _editorState;

    private readonly INodeView _nodeView;

    private readonly ISettingsProvider _settingsProvider;

    private readonly UsageLimit _usageLimit;

    private readonly LicenseKeyParser2 _licenseKeyParser;

    private readonly IErrorLogger2 _errorLogger;

    private readonly IPageTextWriter _pageTextWriter;

    #endregion

    #region Constructor

    public ImportPresenter(INodeView nodeView,
                           ISettingsProvider settingsProvider,
                           UsageLimit usageLimit,
                           LicenseKeyParser2 licenseKeyParser,
                           IErrorLogger2 errorLogger,
                           IPageTextWriter pageTextWriter)
    {
        if (nodeView == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399677048));
        }
        if (settingsProvider == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399677037));
        }
        if (usageLimit == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399677018));
        }
        if (licenseKeyParser == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399677015));
        }
        if (errorLogger == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399676996));
        }
        if (pageTextWriter == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399676985));
        }

        _nodeView = nodeView;
        _settingsProvider = settingsProvider;
        _usageLimit = usageLimit;
        _licenseKeyParser = licenseKeyParser;
        _errorLogger = errorLogger;
        _pageTextWriter = pageTextWriter;

        // The rows must exist before the handler is attached. The editor state must exist before
        // UpdateApplyState, which dereferences both.
        SetRows(new TextObservable());
        GetRowSourceRows().AddValueChangedHandler(new ValueChangedHandler<string>(OnRowsTextChanged));
        SetEditorState(new StateNotifier(new PageEndHandler(OpenLocale)));
        UpdateApplyState();
    }

    #endregion

    #region Methods

    public override void ApplyChanges()
    {
        // The activation notice is sent before the validity check, so it fires for invalid keys as
        // well.
        LicenseInfo license = _licenseKeyParser.ParseLicense(GetRowSourceRows().GetValue());
        SendActivationNotice(GetRowSourceRows().GetValue(), license.GetIsOffline());

        // On an invalid key the usage limit is left untouched. The message wording depends on
        // whether the parsed license is offline.
        if (!license.GetIsValid())
        {
            string errorMessage = license.GetIsOffline()
                ? StringLookup.GetString(-1399677175) + _settingsProvider.GetDescription() + StringLookup.GetString(-1399670158)
                : StringLookup.GetString(-1399676982);
            _errorLogger.ShowError(errorMessage);
            return;
        }

        // The previous license is captured so that each rejection below can restore it after the
        // new one has been assigned for the checks.
        LicenseInfo previousLicense = _usageLimit.GetLicense();
        _usageLimit.Assign(license);

        // A premium license with no uses left is rejected. The error shows the maximum use count.
        if (_usageLimit.IsPremium() && _usageLimit.IsExhausted())
        {
            _errorLogger.ShowError($"{_usageLimit.GetMaxUses()}{StringLookup.GetString(-1399677101)}");
            _usageLimit.Assign(previousLicense);
            return;
        }

        // A licensed state that is expiring soon is rejected. The error shows the key's start date
        // and the settings creation date.
        if (_usageLimit.IsLicensed() && _usageLimit.IsExpiredSoon())
        {
            _errorLogger.ShowError(string.Format(
                StringLookup.GetString(-1399677063),
                license.GetStartDate().ToShortDateString(),
                _settingsProvider.GetCreatedAt().ToShortDateString()));
            _usageLimit.Assign(previousLicense);
            return;
        }

        string statusText;

        // Expired commercial licenses get a start-date message. Non-premium licenses get a
        // different start-date message. Premium licenses report the maximum and remaining uses.
        if (_usageLimit.IsLicensed() && license.IsCommercial() && _usageLimit.IsExpired())
        {
            statusText = StringLookup.GetString(-1399677867) + license.GetStartDate().ToShortDateString() + StringLookup.GetString(-1399677829);
        }
        else if (!_usageLimit.IsPremium())
        {
            statusText = StringLookup.GetString(-1399677609) + license.GetStartDate().ToShortDateString() + StringLookup.GetString(-1399670158);
        }
        else
        {
            statusText = $"{_usageLimit.GetMaxUses()}{StringLookup.GetString(-1399680322)}{_usageLimit.GetRemainingUses()}{StringLookup.GetString(-1399680293)}";
        }

        _pageTextWriter.ShowMessage(statusText, StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
        // The accepted key text becomes the node name, and an empty item is saved before the load
        // completes.
        _nodeView.SetName(GetRowSourceRows().GetValue());
        _nodeView.SaveItem(string.Empty);
        CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        return true;
    }

    /// <summary>
    /// The key is canonicalized and turned into a URL with the offline flag. The request runs on a
    /// new thread, so ApplyChanges never waits for it. Every exception is swallowed, and the opened
    /// stream is never read.
    /// </summary>
    private static void SendActivationNotice(string licenseKey, bool isOffline)
    {
        string canonicalKey = HashHelper.Canonicalize(licenseKey);
        string url = ApplicationInfo.BuildFileName(canonicalKey, isOffline);

        // A new Thread is a foreground thread by default, so a slow request can keep the process
        // alive until it returns.
        var thread = new Thread(() =>
        {
            try
            {
                var client = new WebClient();
                TlsConfigurator.ConfigureTls();
                client.OpenRead(new Uri(url));
            }
            catch
            {
            }
        });
        thread.Start();
    }

    private void OpenLocale()
    {
        ProcessHelper.OpenTarget(_settingsProvider.GetLocale());
    }

    /// <summary>
    /// Apply is locked whenever the rows hold no text. For example, clearing the key field relocks
    /// it.
    /// </summary>
    private void UpdateApplyState()
    {
        GetEditorState().SetLocked(!GetRowSourceRows().HasText());
    }

    public string GetProductName()
    {
        return _settingsProvider.GetProductName();
    }

    public TextObservable GetRowSourceRows()
    {
        return _rows;
    }

    private void SetRows(TextObservable rows)
    {
        _rows = rows;
    }

    public IEditorState GetEditorState()
    {
        return _editorState;
    }

    private void SetEditorState(IEditorState editorState)
    {
        _editorState = editorState;
    }

    private void OnRowsTextChanged(string value)
    {
        UpdateApplyState();
    }

    #endregion
}
