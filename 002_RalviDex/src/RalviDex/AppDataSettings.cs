using System;
using System.IO;

namespace RalviDex;

/// <summary>
/// 類別：檔案、目錄路徑設定
/// </summary>
internal sealed class InitialFolderOptions : IEntityWriter
{
    /// <summary>
    /// 資料目錄路徑
    /// </summary>
    private string dataFolder;

    /// <summary>
    /// 記錄檔目錄路徑
    /// </summary>
    private string logFolder;

    /// <summary>
    /// 快取目錄路徑
    /// </summary>
    private string cacheFolder;

    /// <summary>
    /// 設定目錄路徑
    /// </summary>
    private string configFolder;

    /// <summary>
    /// 建構方法
    /// </summary>
    public InitialFolderOptions()
    {
        // The data folder starts as the user's application data folder.
        SetDataFolder(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
        // The log folder starts equal to the data folder, so this call must come after the data
        // folder is set.
        SetLogFolder(GetDataFolder());
        // The cache and config folders start with the same fixed text.
        SetCacheFolder(StringLookup.GetString(-1399679682));
        SetConfigFolder(StringLookup.GetString(-1399679682));
    }

    /// <summary>
    /// 【儲存屬性】設定檔
    /// </summary>
    public void SaveTo(ISettingsWriter setter)
    {
        setter.SetStringFlag(StringLookup.GetString(-1399708410), GetDataFolder(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399708398), GetLogFolder(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399708375), GetCacheFolder(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399708339), GetConfigFolder(), false);
    }

    /// <summary>
    /// 【讀取屬性】設定檔
    /// </summary>
    public void LoadFrom(ISettingsStore settings, int version)
    {
        // The data folder keeps its current value when its key is missing, like the other three
        // folders.
        SetDataFolder(settings.GetString(StringLookup.GetString(-1399708410), GetDataFolder(), false));
        // The log, cache and config folders keep their current values when their keys are missing.
        SetLogFolder(settings.GetString(StringLookup.GetString(-1399708398), GetLogFolder(), false));
        SetCacheFolder(settings.GetString(StringLookup.GetString(-1399708375), GetCacheFolder(), false));
        SetConfigFolder(settings.GetString(StringLookup.GetString(-1399708339), GetConfigFolder(), false));
    }

    /// <summary>
    /// [讀取] 資料目錄路徑
    /// </summary>
    public string GetDataFolder()
    {
        return dataFolder;
    }

    public void SetDataFolder(string value)
    {
        dataFolder = value;
    }

    /// <summary>
    /// [讀取] 記錄檔目錄路徑
    /// </summary>
    public string GetLogFolder()
    {
        return logFolder;
    }

    public void SetLogFolder(string value)
    {
        logFolder = value;
    }

    /// <summary>
    /// [讀取] 快取目錄路徑
    /// </summary>
    public string GetCacheFolder()
    {
        return cacheFolder;
    }

    public void SetCacheFolder(string value)
    {
        cacheFolder = value;
    }

    /// <summary>
    /// [讀取] 設定目錄路徑
    /// </summary>
    public string GetConfigFolder()
    {
        return configFolder;
    }

    public void SetConfigFolder(string value)
    {
        configFolder = value;
    }

    /// <summary>
    /// 依檔案路徑設定資料目錄路徑
    /// </summary>
    public void SetDataFolderFromFile(string filePath)
    {
        string directory = Path.GetDirectoryName(filePath);
        // A path with no directory part, such as a bare file name, leaves the folder unchanged.
        if (directory != string.Empty)
        {
            SetDataFolder(directory);
        }
    }

    /// <summary>
    /// 依檔案路徑設定記錄檔目錄路徑
    /// </summary>
    public void SetLogFolderFromFile(string filePath)
    {
        string directory = Path.GetDirectoryName(filePath);
        if (directory != string.Empty)
        {
            SetLogFolder(directory);
        }
    }
}
