/// <summary>
/// Exposes host settings as IHostEnvironment by forwarding each read and write to the storage
/// host's app-data or search settings, so nothing is cached here. Platform values are translated to
/// and from the search settings' RuntimeKind by two mirror switches that throw for values outside
/// the four known ones. The answers for security, compression, invalid certificates and read-only
/// are fixed values rather than settings.
/// </summary>
internal sealed class SettingsAdapter : IHostEnvironment
{
    private readonly IStorageService storage;

    public SettingsAdapter(IStorageService storage)
    {
        if (storage == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399421888));
        }

        this.storage = storage;
    }

    /// <summary>
    /// Sets the data folder from a file value. SetSecondaryValue sets the folder directly, and
    /// GetHost reads that same folder back.
    /// </summary>
    public void SetHost(string value)
    {
        storage.Host().GetAppDataSettings().SetDataFolderFromFile(value);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetHost()
    {
        return storage.Host().GetAppDataSettings().GetDataFolder();
    }

    public void SetSecondaryValue(string value)
    {
        storage.Host().GetAppDataSettings().SetDataFolder(value);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Platform GetPlatform()
    {
        return ToPlatform(storage.Host().GetSearchSettings().GetFormatKind());
    }

    /// <summary>
    /// A Platform outside Native, Net, Java and Python throws ArgumentOutOfRangeException before
    /// anything is stored.
    /// </summary>
    public void SetLanguage(Platform value)
    {
        storage.Host().GetSearchSettings().SetFormatKind(ToRuntimeKind(value));
    }

    [System.Runtime.CompilerServices.SpecialName]
    public TimeKind GetTimeouts()
    {
        return storage.Host().GetSearchSettings().GetTimeZoneKind();
    }

    public void SetDateKind(TimeKind value)
    {
        storage.Host().GetSearchSettings().SetTimeZoneKind(value);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool IsSecure()
    {
        return true;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool UseCompression()
    {
        return true;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool AllowInvalidCertificate()
    {
        return false;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool IsReadOnly()
    {
        return true;
    }

    /// <summary>
    /// Round trip: Platform.Java is stored as RuntimeKind.Java and read back as Platform.Java.
    /// </summary>
    private static Platform ToPlatform(RuntimeKind kind)
    {
        switch (kind) {
        case RuntimeKind.Native:
            return Platform.Native;
        case RuntimeKind.Net:
            return Platform.Net;
        case RuntimeKind.Java:
            return Platform.Java;
        case RuntimeKind.Python:
            return Platform.Python;
        default:
            throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399421877), kind, null);
        }
    }

    private static RuntimeKind ToRuntimeKind(Platform platform)
    {
        switch (platform) {
        case Platform.Native:
            return RuntimeKind.Native;
        case Platform.Net:
            return RuntimeKind.Net;
        case Platform.Java:
            return RuntimeKind.Java;
        case Platform.Python:
            return RuntimeKind.Python;
        default:
            throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399421858), platform, null);
        }
    }
}
