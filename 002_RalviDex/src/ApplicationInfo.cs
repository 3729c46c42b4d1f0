/*
 * Supplies application settings: subclasses give the names and strings, and this base class
 * derives paths, version text and labels from them. Each data path is a special folder, then
 * GetUserName, then GetDataFileName. The data file lives in either the per-user copy of that
 * folder or the machine-wide copy. GetConnectionString picks the live copy, IsVerbose reports
 * whether it is the machine-wide one, and SetVerbose moves the file between the two. Version parts
 * read from the running executable feed GetHostName and FormatLabel. FormatLabel also uses the
 * data file's age from GetModifiedAt.
 */
using System;
using System.Diagnostics;
using System.IO;

internal abstract class ApplicationInfo : ISettingsProvider
{
    public abstract string GetProductName();

    protected abstract string GetDataFileName();

    public abstract string GetUserName();

    public abstract string GetPassword();

    public abstract string GetCachePath();

    public abstract string GetTempPath();

    public abstract string GetPath();

    public abstract string GetLocale();

    public abstract string GetTheme();

    public abstract string GetVersionLabel();

    public abstract string GetBuildNumber();

    public abstract string GetFooterText();

    public abstract string GetTitle();

    public abstract string GetDescription2();

    public abstract bool IsEnabled();

    /// <summary>
    /// Nests GetUserName and then GetDataFileName under the given special folder. The data files,
    /// GetDatabaseName and GetCollectionName all sit under the result.
    /// </summary>
    private string GetAppFolder(Environment.SpecialFolder folder)
    {
        return Path.Combine(Path.Combine(Environment.GetFolderPath(folder), GetUserName()), GetDataFileName());
    }

    public string GetConnectionString()
    {
        // Prefers the per-user file, then the machine-wide one. When neither exists it still
        // returns the per-user path, so a new file would be created there.
        if (File.Exists(GetUserDataFile()))
        {
            return GetUserDataFile();
        }
        if (File.Exists(GetCommonDataFile()))
        {
            return GetCommonDataFile();
        }
        return GetUserDataFile();
    }

    public bool IsVerbose()
    {
        // True only when the per-user file is missing and the machine-wide file exists.
        return GetConnectionString() == GetCommonDataFile();
    }

    public void SetVerbose(bool value)
    {
        // The file is already where it was asked to be, so no move happens and a repeat call
        // changes nothing.
        if (value == IsVerbose())
        {
            return;
        }
        if (value)
        {
            // If the source file is missing, MoveFile does nothing, and IsVerbose keeps its old
            // answer.
            MoveFile(GetUserDataFile(), GetCommonDataFile());
        }
        else
        {
            MoveFile(GetCommonDataFile(), GetUserDataFile());
        }
    }

    private static void MoveFile(string source, string target)
    {
        // Does nothing when the source is missing. An existing target is first renamed to the
        // target path plus a fixed suffix, replacing any older file of that name. This way the
        // final move never collides, and one previous target is kept.
        if (File.Exists(source))
        {
            PathUtil.EnsureDirectoryExists(target);
            if (File.Exists(target))
            {
                string text = target + StringLookup.GetString(-1399674624);
                if (File.Exists(text))
                {
                    File.Delete(text);
                }
                File.Move(target, text);
            }
            File.Move(source, target);
        }
    }

    public string GetDatabaseName()
    {
        return Path.Combine(GetCommonDataFolder(), StringLookup.GetString(-1399674613));
    }

    public string GetCollectionName()
    {
        return Path.Combine(GetCommonDataFolder(), StringLookup.GetString(-1399674588));
    }

    public string GetLogPath()
    {
        return GetUserDataFolder();
    }

    public string GetDescription()
    {
        return StringLookup.GetString(-1399674573);
    }

    public string GetSupportEmail()
    {
        return StringLookup.GetString(-1399674542);
    }

    private static int GetVersionNumber()
    {
        FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Process.GetCurrentProcess().MainModule.FileName);
        return ((versionInfo.FileMajorPart * 100 + versionInfo.FileMinorPart) * 100 + versionInfo.FileBuildPart) * 100 + versionInfo.FilePrivatePart;
    }

    public DateTime GetCreatedAt()
    {
        return new DateTime(2025, 9, 28);
    }

    public DateTime GetModifiedAt()
    {
        DateTime result = DateTime.MinValue;
        try
        {
            if (File.Exists(GetConnectionString()))
            {
                result = File.GetCreationTime(GetConnectionString());
            }
        }
        catch (Exception)
        {
        }
        // Every failure leaves result at MinValue: a missing file, or an exception while reading
        // the creation time. Then today's date at midnight is returned instead.
        if (!(result != DateTime.MinValue))
        {
            return DateTime.Now.Date;
        }
        return result;
    }

    public string GetHostName()
    {
        FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Process.GetCurrentProcess().MainModule.FileName);
        string text = $"{versionInfo.ProductMajorPart}{StringLookup.GetString(-1399670158)}{versionInfo.ProductMinorPart}";
        if (versionInfo.ProductBuildPart != 0 || versionInfo.ProductPrivatePart != 0)
        {
            text += $"{StringLookup.GetString(-1399670158)}{versionInfo.ProductBuildPart}";
        }
        if (versionInfo.ProductPrivatePart != 0)
        {
            text += $"{StringLookup.GetString(-1399670158)}{versionInfo.ProductPrivatePart}";
        }
        // The short date is formatted with the current culture, while FormatLabel uses the
        // invariant culture.
        return text + StringLookup.GetString(-1399673193) + GetCreatedAt().ToShortDateString() + StringLookup.GetString(-1399669886);
    }

    public string FormatLabel(bool hasPlatform, bool is64Bit, int extra)
    {
        int num = ApplicationInfo.GetVersionNumber();
        string text;
        if (hasPlatform)
        {
            text = (is64Bit ? StringLookup.GetString(-1399673172) : StringLookup.GetString(-1399673192));
        }
        else
        {
            text = StringLookup.GetString(-1399673162);
        }
        TimeSpan timeSpan = DateTime.Now - GetModifiedAt();
        // Counts whole ten-day periods since GetModifiedAt, truncated: 25 days gives 2 and 9 days
        // gives 0.
        int num2 = (int)(timeSpan.TotalDays / 10.0);
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, StringLookup.GetString(-1399673159), GetProductName(), num, text, num2, extra);
    }

    public static string BuildFileName(string name, bool isCore)
    {
        // Turns the dots of the product version into underscores so it can sit inside a file name,
        // e.g. 1.2.3 becomes 1_2_3.
        string version = ProcessHelper.GetProductVersion().ToString().Replace('.', '_');
        string text = StringLookup.GetString(-1399673310) + name + StringLookup.GetString(-1399673236) + version;
        if (isCore)
        {
            text += StringLookup.GetString(-1399673232);
        }
        return text;
    }

    public virtual int GetRetryCount()
    {
        return 30;
    }

    public bool IsDebug()
    {
        return true;
    }

    public string GetRevision() => GetProductName();

    private string GetCommonDataFolder()
    {
        return GetAppFolder(Environment.SpecialFolder.CommonApplicationData);
    }

    private string GetUserDataFolder()
    {
        return GetAppFolder(Environment.SpecialFolder.ApplicationData);
    }

    private string GetUserDataFile()
    {
        return Path.Combine(GetUserDataFolder(), StringLookup.GetString(-1399672956));
    }

    private string GetCommonDataFile()
    {
        return Path.Combine(GetCommonDataFolder(), StringLookup.GetString(-1399672956));
    }
}
