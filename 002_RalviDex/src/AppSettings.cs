/*
 * Holds shell display options (enabled, verbose and compact flags, a show-notice flag, font family
 * and size, a list of scan paths, and a provider collection). The constructor sets defaults,
 * LoadFrom overwrites them from a settings store with fallbacks chosen by stored version, and
 * SaveTo writes them back under the same keys. Only Update raises the Changed event, and it does
 * so only when the font actually changes.
 */
using System.Collections.Generic;
using System.IO;

[Priority(5)]
internal sealed class ShellOptions : IEntityWriter
{
    private readonly ItemCollection4<PersistentState> _providers;
    private readonly IList<string> _scanPaths;
    private bool _enabled;
    private bool _verbose;
    private bool _compact;
    private string _fontFamily;
    private int _fontSize;
    private bool _showNotice;

    /// <summary>
    /// Raised only from Update; handlers are attached and detached through AddChangedHandler and
    /// RemoveChangedHandler.
    /// </summary>
    private event SettingChangedHandler Changed;

    /// <summary>
    /// Defaults are used until LoadFrom loads stored values: Segoe UI, size 10, enabled, not
    /// compact.
    /// </summary>
    public ShellOptions()
    {
        _providers = new ItemCollection4<PersistentState>();
        _scanPaths = new List<string>();
        SetFontFamily("Segoe UI");
        SetFontSize(10);
        SetEnabled(true);
        SetCompact(false);
    }

    /// <summary>
    /// Providers load first. Versions below 4 force disabled, below 5 force not compact, and below
    /// 3 rebuild scan paths from disk instead of reading them. For example, version 4 reads the
    /// enabled flag but leaves compact false. Font keys fall back to the current values, so missing
    /// keys keep the constructor defaults.
    /// </summary>
    public void LoadFrom(ISettingsStore nReader, int nVersion)
    {
        GetProviders().LoadFrom(nReader, nVersion);

        if (nVersion < 4) { SetEnabled(false); }
        else { SetEnabled(nReader.GetBool("AutoReOpen", true)); }

        if (nVersion < 5) { SetCompact(false); }
        else { SetCompact(!nReader.GetBool("SkipByte", true)); }

        if (nVersion >= 3) { nReader.ReadStringList(GetScanPaths(), "AlternativelyLocation"); }
        else { LoadDefaultPaths(); }

        SetShowNotice(nReader.GetBool("SelectGuid", false));
        SetVerbose(nReader.GetBool("SelectBinary", false));

        SetFontFamily(nReader.GetString("Language", GetFontFamily(), false));
        // Unlike Update, this does not replace a zero or negative size with 10.
        SetFontSize(nReader.GetInt("MaximumRecords", GetFontSize()));
    }
    /// <summary>
    /// Writes the same keys that LoadFrom reads, and inverts compact the same way.
    /// </summary>
    public void SaveTo(ISettingsWriter nWriter)
    {
        GetProviders().SaveTo(nWriter);

        nWriter.SetBool("AutoReOpen", IsEnabled());
        nWriter.SetBool("SelectGuid", ShowNoticeEnabled());
        nWriter.SetStringList("AlternativelyLocation", GetScanPaths());
        nWriter.SetBool("SelectBinary", IsVerbose());
        nWriter.SetBool("SkipByte", !IsCompact());

        nWriter.SetStringFlag("Language", GetFontFamily(), false);
        nWriter.SetIntFlag("MaximumRecords", GetFontSize(), false);
    }

    /// <summary>
    /// A size of zero or less becomes 10 before comparing. For example, Update("Segoe UI", 0) on
    /// defaults compares against size 10, finds no difference and raises nothing.
    /// </summary>
    public void Update(string sFontFamily, int nFontSize)
    {
        if (nFontSize <= 0) { nFontSize = 10; }
        if (GetFontFamily() != sFontFamily || GetFontSize() != nFontSize)
        {
            SetFontFamily(sFontFamily);
            SetFontSize(nFontSize);
            Changed?.Invoke();
        }
    }

    internal void RegisterProvider(string sOldName, string sNewName)
    {
        GetProviders().RenameKey(sOldName, sNewName);
    }
    /// <summary>
    /// Clears the list, then adds each candidate file under the base directory's Resources folder
    /// that exists on disk; candidates that are missing are skipped.
    /// </summary>
    internal void LoadDefaultPaths()
    {
        GetScanPaths().Clear();
        string sBin;
        string sGitLocation = Path.Combine(EnvironmentInfo.GetBaseDirectory(), "Resources");
        string[] sPrograms = new string[] { StringLookup.GetString(-1399713237), StringLookup.GetString(-1399713210), StringLookup.GetString(-1399713194), StringLookup.GetString(-1399713182) };
        foreach (var item in sPrograms)
        {
            sBin = Path.Combine(sGitLocation, item);
            if (File.Exists(sBin))
            {
                GetScanPaths().Add(sBin);
            }
        }
    }
    public ItemCollection4<PersistentState> GetProviders()
    {
        return _providers;
    }
    public IList<string> GetScanPaths()
    {
        return _scanPaths;
    }
    public bool IsEnabled()
    {
        return _enabled;
    }
    public void SetEnabled(bool value)
    {
        _enabled = value;
    }
    public bool IsVerbose()
    {
        return _verbose;
    }
    public void SetVerbose(bool value)
    {
        _verbose = value;
    }
    public bool IsCompact()
    {
        return _compact;
    }
    public void SetCompact(bool value)
    {
        _compact = value;
    }
    public string GetFontFamily()
    {
        return _fontFamily;
    }
    /// <summary>
    /// Private, so after construction the font changes only through LoadFrom or Update.
    /// </summary>
    private void SetFontFamily(string value)
    {
        _fontFamily = value;
    }
    public int GetFontSize()
    {
        return _fontSize;
    }
    private void SetFontSize(int value)
    {
        _fontSize = value;
    }
    public bool ShowNoticeEnabled()
    {
        return _showNotice;
    }
    public void SetShowNotice(bool value)
    {
        _showNotice = value;
    }
    public void AddChangedHandler(SettingChangedHandler handler)
    {
        Changed += handler;
    }
    public void RemoveChangedHandler(SettingChangedHandler handler)
    {
        Changed -= handler;
    }
}
