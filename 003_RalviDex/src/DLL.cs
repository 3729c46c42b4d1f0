/*
 * Plain data types for talking to a versioned server. ServerVersion turns a
 * major.minor.build.revision version into yes/no feature checks. The endpoint classes hold host,
 * port and SSH tunnel settings, and the rest carry CSV column definitions, per-namespace
 * statistics, generic rows, operation-monitor entries, view options and a log level. None of these
 * classes calls another of them. Most of ServerVersion's feature methods route through its
 * IsAtLeast checks, which read the fields only through the getters. Each class picks its defaults
 * in a constructor or static factory, and some make setters private so those values are fixed once
 * the object is built.
 */
using System;
using LogLevel = Microsoft.Extensions.Logging.LogLevel; // mscorlib's System.LogLevel is internal

public class ServerVersion
{
    private readonly int major;

    private readonly int minor;

    /// <summary>
    /// Build and revision are not readonly, because SetBuild and SetRevision are public; changing
    /// them later changes IsAtLeast3_2_9 and ToString.
    /// </summary>
    private int build;

    private int revision;

    private readonly string label;

    public ServerVersion() : this(0, 0, 0, 0, "")
    {
    }

    /// <summary>
    /// Stores each part exactly as given, with no range check; negative or very large values are
    /// kept and flow into the comparisons.
    /// </summary>
    public ServerVersion(int majorValue, int minorValue, int buildValue, int revisionValue, string labelValue)
    {
        this.major = majorValue;
        this.minor = minorValue;
        this.SetBuild(buildValue);
        this.SetRevision(revisionValue);
        this.label = labelValue;
        return;
    }

    /// <summary>
    /// Copies the parts of a System.Version, but never assigns the label, so GetLabel returns null
    /// for versions built this way. System.Version reports -1 for an unset build or revision: new
    /// Version(3, 2) stores build -1, and GetVersionNumber then yields 302 * 100 - 1 = 30199. A
    /// null version throws NullReferenceException on the first property read.
    /// </summary>
    public ServerVersion(System.Version version)
    {
        this.major = version.Major;
        this.minor = version.Minor;
        this.SetBuild(version.Build);
        this.SetRevision(version.Revision);
        return;
    }

    /// <summary>
    /// Any major above 2 passes. For major 2 the minor only has to be non-negative, so 2.0 and 2.7
    /// pass and 1.9 does not.
    /// </summary>
    public bool IsAtLeast2_0()
    {
        return this.GetMajor() > 2 || this.GetMajor() == 2 && !(this.GetMinor() < 0);
    }

    /// <summary>
    /// Same shape as the other two-part checks: a higher major wins outright, an equal major falls
    /// back to comparing the minor, and build and revision are ignored. Here 2.1 fails, while 2.2
    /// and 3.0 pass.
    /// </summary>
    public bool IsAtLeast2_2()
    {
        return this.GetMajor() > 2 || this.GetMajor() == 2 && !(this.GetMinor() < 2);
    }

    /// <summary>
    /// With major 2 the minor must be 4 or more, so 2.3 fails and 2.4 passes.
    /// </summary>
    public bool IsAtLeast2_4()
    {
        return this.GetMajor() > 2 || this.GetMajor() == 2 && !(this.GetMinor() < 4);
    }

    public bool IsAtLeast2_5()
    {
        return this.GetMajor() > 2 || this.GetMajor() == 2 && !(this.GetMinor() < 5);
    }

    /// <summary>
    /// SupportsRoles delegates here, so the shared Version2_6 instance below passes exactly at the
    /// threshold.
    /// </summary>
    public bool IsAtLeast2_6()
    {
        return this.GetMajor() > 2 || this.GetMajor() == 2 && !(this.GetMinor() < 6);
    }

    /// <summary>
    /// SupportsStorageEngine relies on this check; 2.7.9 still fails because only major and minor
    /// count.
    /// </summary>
    public bool IsAtLeast2_8()
    {
        return this.GetMajor() > 2 || this.GetMajor() == 2 && !(this.GetMinor() < 8);
    }

    /// <summary>
    /// The minor plays no part here, so 3.0 passes and 2.99 fails.
    /// </summary>
    public bool IsAtLeast3()
    {
        return this.GetMajor() >= 3 ? true : false;
    }

    /// <summary>
    /// A version of 4.0 passes through the major test even though its minor 0 is below 2; 3.1
    /// fails.
    /// </summary>
    public bool IsAtLeast3_2()
    {
        return this.GetMajor() > 3 || this.GetMajor() == 3 && !(this.GetMinor() < 2);
    }

    /// <summary>
    /// Views, collation and IsAtLeast3_4Alt3 all depend on this one check, so changing it moves all
    /// three together.
    /// </summary>
    public bool IsAtLeast3_4()
    {
        return this.GetMajor() > 3 || this.GetMajor() == 3 && !(this.GetMinor() < 4);
    }

    /// <summary>
    /// Validation support starts at 3.2 and is decided only by IsAtLeast3_2.
    /// </summary>
    public bool SupportsValidation()
    {
        return this.IsAtLeast3_2();
    }

    public bool SupportsViews()
    {
        return this.IsAtLeast3_4();
    }

    public bool SupportsCollation()
    {
        return this.IsAtLeast3_4();
    }

    /// <summary>
    /// The storageEngine option of create (3.0, whose development versions were 2.8).
    /// </summary>
    public bool SupportsStorageEngine()
    {
        return this.IsAtLeast2_8();
    }

    /// <summary>
    /// User-defined roles (2.6).
    /// </summary>
    public bool SupportsRoles()
    {
        return this.IsAtLeast2_6();
    }

    /// <summary>
    /// Returns exactly what IsAtLeast3_4 returns.
    /// </summary>
    public bool IsAtLeast3_4Alt3()
    {
        return this.IsAtLeast3_4();
    }

    /// <summary>
    /// Unlike the other checks, this one includes the build. 3.2.9 packs to 30209 and passes, 3.2.8
    /// packs to 30208 and fails, and 3.3.0 packs to 30300 and passes. The revision is not part of
    /// the number.
    /// </summary>
    public bool IsAtLeast3_2_9()
    {
        return this.GetVersionNumber() >= 30209;
    }

    /// <summary>
    /// Always prints four dotted numbers and leaves the label out, so (3, 4, 1, 0, "x") prints as
    /// 3.4.1.0.
    /// </summary>
    public override string ToString()
    {
        object[] objArray = new object[] { this.GetMajor(), this.GetMinor(), this.GetBuild(), this.GetRevision() };
        return System.String.Format("{0}.{1}.{2}.{3}", objArray);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetMajor()
    {
        return this.major;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetMinor()
    {
        return this.minor;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBuild()
    {
        return this.build;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetBuild(int value)
    {
        this.build = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetRevision()
    {
        return this.revision;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetRevision(int value)
    {
        this.revision = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetLabel()
    {
        return this.label;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private int GetVersionNumber()
    {
        // Packs the parts into one decimal number with two digits each for minor and build: 3.4.12
        // gives (3 * 100 + 4) * 100 + 12 = 30412. The parts stay distinct only while minor and
        // build lie between 0 and 99; a build of 100 or more carries into the minor position.
        return (this.GetMajor() * 100 + this.GetMinor()) * 100 + this.GetBuild();
    }

    /// <summary>
    /// Shared 2.6 instance with the label "2.6", created once when the class is first used and
    /// handed to every caller that reads this field.
    /// </summary>
    public static ServerVersion Version2_6 = new ServerVersion(2, 6, 0, 0, "2.6");
}

/// <summary>
/// Describes one CSV column: a name, a type name and a uniqueness flag. All three are fixed at
/// construction because the property setters are private.
/// </summary>
internal class CsvFieldDefinition
{
    private string fieldName;

    private string fieldType;

    private bool isUnique;

    /// <summary>
    /// Null and empty text both throw ArgumentNullException, so an empty name or type is rejected
    /// the same way as null; whitespace-only text passes.
    /// </summary>
    public CsvFieldDefinition(string fieldNameValue, string fieldTypeValue, bool isUniqueValue)
    {
        if (System.String.IsNullOrEmpty(fieldNameValue))
        {
            throw new System.ArgumentNullException("fieldName");
        }
        if (System.String.IsNullOrEmpty(fieldTypeValue))
        {
            throw new System.ArgumentNullException("fieldType");
        }
        this.FieldName = fieldNameValue;
        this.FieldType = fieldTypeValue;
        this.IsUnique = isUniqueValue;
        return;
    }

    /// <summary>
    /// Compares field by field and returns at the first mismatch. Names and types use the string ==
    /// operator, which is ordinal and case-sensitive, so Id and id differ. A null other throws
    /// NullReferenceException on the first read.
    /// </summary>
    public bool IsSameAs(CsvFieldDefinition other)
    {
        if (this.FieldName != other.FieldName)
        {
            return false;
        }
        if (this.FieldType != other.FieldType)
        {
            return false;
        }
        if (this.IsUnique != other.IsUnique)
        {
            return false;
        }
        return true;
    }

    public string FieldName
    {
        get
        {
            return this.fieldName;
        }
        private set
        {
            this.fieldName = value;
            return;
        }
    }

    public string FieldType
    {
        get
        {
            return this.fieldType;
        }
        private set
        {
            this.fieldType = value;
            return;
        }
    }

    public bool IsUnique
    {
        get
        {
            return this.isUnique;
        }
        private set
        {
            this.isUnique = value;
            return;
        }
    }
}

/// <summary>
/// Per-namespace statistics kept as preformatted text rather than numbers; all four values are
/// readonly and set once.
/// </summary>
internal class NamespaceStats
{
    private readonly string ns;

    private readonly string total;

    private readonly string read;

    private readonly string write;

    /// <summary>
    /// Only null is rejected, checked in parameter order, so the first null argument decides which
    /// name the exception carries. Empty strings are accepted and stored.
    /// </summary>
    public NamespaceStats(string nsValue, string totalValue, string readValue, string writeValue)
    {
        if (nsValue == null)
        {
            throw new System.ArgumentNullException("ns");
        }
        if (totalValue == null)
        {
            throw new System.ArgumentNullException("total");
        }
        if (readValue == null)
        {
            throw new System.ArgumentNullException("read");
        }
        if (writeValue == null)
        {
            throw new System.ArgumentNullException("write");
        }
        this.ns = nsValue;
        this.total = totalValue;
        this.read = readValue;
        this.write = writeValue;
        return;
    }

    public string Namespace
    {
        get
        {
            return this.ns;
        }
    }

    public string Total
    {
        get
        {
            return this.total;
        }
    }

    public string Read
    {
        get
        {
            return this.read;
        }
    }

    public string Write
    {
        get
        {
            return this.write;
        }
    }
}

/// <summary>
/// Connection target with optional SSH tunnel settings, all changeable through public setters.
/// Nothing here checks that the SSH values are filled in when GetUseSsh is true.
/// </summary>
internal class ServerEndpoint
{
    private string host;

    private int port;

    private bool useSsh;

    private string sshHost;

    private int sshPort;

    private string sshUser;

    private string sshPassword;

    private bool useSshKey;

    private string sshKeyFile;

    private string sshPassphrase;

    /// <summary>
    /// Sets every SSH text to empty and the SSH port to 22, so these getters return empty text
    /// rather than null unless a caller later stores null. Both flags stay false, so SSH and key
    /// use are off until enabled.
    /// </summary>
    public ServerEndpoint(string hostValue, int portValue)
    {
        this.SetHost(hostValue);
        this.SetPort(portValue);
        this.SetSshHost(System.String.Empty);
        this.SetSshPort(22);
        this.SetSshUser(System.String.Empty);
        this.SetSshPassword(System.String.Empty);
        this.SetSshKeyFile(System.String.Empty);
        this.SetSshPassphrase(System.String.Empty);
        return;
    }

    /// <summary>
    /// Defaults to an empty host on port 27017.
    /// </summary>
    public ServerEndpoint() : this("", 27017)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetHost()
    {
        return this.host;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetHost(string value)
    {
        // No check on the value; a null or empty host is stored as is.
        this.host = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetPort()
    {
        return this.port;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetPort(int value)
    {
        this.port = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetUseSsh()
    {
        return this.useSsh;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetUseSsh(bool value)
    {
        this.useSsh = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSshHost()
    {
        return this.sshHost;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshHost(string value)
    {
        this.sshHost = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetSshPort()
    {
        return this.sshPort;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshPort(int value)
    {
        this.sshPort = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSshUser()
    {
        return this.sshUser;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshUser(string value)
    {
        this.sshUser = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSshPassword()
    {
        return this.sshPassword;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshPassword(string value)
    {
        this.sshPassword = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetUseSshKey()
    {
        return this.useSshKey;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetUseSshKey(bool value)
    {
        this.useSshKey = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSshKeyFile()
    {
        return this.sshKeyFile;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshKeyFile(string value)
    {
        this.sshKeyFile = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSshPassphrase()
    {
        return this.sshPassphrase;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshPassphrase(string value)
    {
        this.sshPassphrase = value;
        return;
    }
}

/// <summary>
/// Numbered endpoint record. Unlike ServerEndpoint, its constructor sets only the index, so texts
/// start null, ports start at 0 and flags start false.
/// </summary>
internal class ConnectionEndpoint
{
    private int index;

    private string host;

    private int port;

    private bool useSsh;

    private string sshHost;

    private int sshPort;

    private string databaseName;

    private string authSource;

    private bool isSecure;

    private string sshUser;

    private string sshKeyFile;

    public ConnectionEndpoint(int indexValue)
    {
        // The index can be set only here, because SetIndex is private.
        this.SetIndex(indexValue);
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetIndex()
    {
        return this.index;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetIndex(int value)
    {
        this.index = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetHost()
    {
        return this.host;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetHost(string value)
    {
        this.host = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetPort()
    {
        return this.port;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetPort(int value)
    {
        this.port = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetUseSsh()
    {
        return this.useSsh;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetUseSsh(bool value)
    {
        this.useSsh = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSshHost()
    {
        return this.sshHost;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshHost(string value)
    {
        this.sshHost = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetSshPort()
    {
        return this.sshPort;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshPort(int value)
    {
        this.sshPort = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetDatabaseName()
    {
        return this.databaseName;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetDatabaseName(string value)
    {
        this.databaseName = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetAuthSource()
    {
        return this.authSource;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetAuthSource(string value)
    {
        this.authSource = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsSecure()
    {
        return this.isSecure;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetIsSecure(bool value)
    {
        this.isSecure = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSshUser()
    {
        return this.sshUser;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshUser(string value)
    {
        this.sshUser = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSshKeyFile()
    {
        return this.sshKeyFile;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSshKeyFile(string value)
    {
        this.sshKeyFile = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string FormatAddress()
    {
        // Builds host:port first. Host db1 on port 27017 gives db1:27017, and String.Format writes
        // a null host as empty text, so a fresh instance gives :0.
        string address = System.String.Format("{0}:{1}", this.GetHost(), this.GetPort());
        // With SSH on and SSH host gw, the result becomes db1:27017, SSH host: gw; the SSH port
        // and user never appear in the text.
        if (this.GetUseSsh())
        {
            address = System.String.Format("{0}, SSH host: {1}", address, this.GetSshHost());
        }
        return address;
    }
}

/// <summary>
/// Generic row record whose setters are all private, so the four static factories and the public
/// constructor are the only ways to choose which fields are filled. Each factory leaves the fields
/// it does not touch at empty text, 0 or false.
/// </summary>
internal class RowInfo
{
    private string name;

    private long start;

    private long end;

    private bool enabled;

    private string path;

    private bool readOnly;

    private bool hidden;

    private string label;

    private bool isDefault;

    /// <summary>
    /// Takes a path, not a name, plus the read-only flag; hidden stays false.
    /// </summary>
    public static RowInfo FromNameAndFlag(string pathValue, bool readOnlyValue)
    {
        RowInfo info = new RowInfo();
        info.SetPath(pathValue);
        info.SetReadOnly(readOnlyValue);
        return info;
    }

    /// <summary>
    /// Takes a path, despite its name, and always marks the row hidden.
    /// </summary>
    public static RowInfo FromName(string pathValue)
    {
        RowInfo info = new RowInfo();
        info.SetPath(pathValue);
        info.SetHidden(true);
        return info;
    }

    /// <summary>
    /// Sets the name and label and marks the row as the default; the path stays empty.
    /// </summary>
    public static RowInfo FromNameAndValue(string nameValue, string labelValue)
    {
        RowInfo info = new RowInfo();
        info.SetName(nameValue);
        info.SetLabel(labelValue);
        info.SetIsDefault(true);
        return info;
    }

    /// <summary>
    /// Sets the name and the start/end pair and marks the row enabled. Start and end are stored as
    /// given, with no check that start is not after end.
    /// </summary>
    public static RowInfo FromNameAndRange(string nameValue, long startValue, long endValue)
    {
        RowInfo info = new RowInfo();
        info.SetName(nameValue);
        info.SetStart(startValue);
        info.SetEnd(endValue);
        info.SetEnabled(true);
        return info;
    }

    /// <summary>
    /// Every factory begins here, so name, path and label start as empty text rather than null.
    /// </summary>
    private RowInfo()
    {
        this.SetName(System.String.Empty);
        this.SetPath(System.String.Empty);
        this.SetLabel(System.String.Empty);
        return;
    }

    /// <summary>
    /// Skips the private constructor's defaults, so name and label stay null for rows built this
    /// way; only path and hidden are set.
    /// </summary>
    public RowInfo(string pathValue, bool hiddenValue)
    {
        this.SetPath(pathValue);
        this.SetHidden(hiddenValue);
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetName()
    {
        return this.name;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetName(string value)
    {
        this.name = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public long GetStart()
    {
        return this.start;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetStart(long value)
    {
        this.start = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public long GetEnd()
    {
        return this.end;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetEnd(long value)
    {
        this.end = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetEnabled()
    {
        return this.enabled;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetEnabled(bool value)
    {
        this.enabled = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetPath()
    {
        return this.path;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetPath(string value)
    {
        this.path = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetReadOnly()
    {
        return this.readOnly;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetReadOnly(bool value)
    {
        this.readOnly = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetHidden()
    {
        return this.hidden;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetHidden(bool value)
    {
        this.hidden = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetLabel()
    {
        return this.label;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetLabel(string value)
    {
        this.label = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsDefault()
    {
        return this.isDefault;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetIsDefault(bool value)
    {
        this.isDefault = value;
        return;
    }
}

/// <summary>
/// Mutable row for the operation monitor: only the numeric id is fixed, while the text id and every
/// other property can be reassigned.
/// </summary>
internal class OperationInfo
{
    private readonly int operationId;

    private bool isActive;

    private long durationMs;

    private bool isKillPending;

    private string operationIdText;

    private string description;

    private string threadId;

    private string connectionId;

    private string operationType;

    private string namespaceName;

    private string client;

    private string appName;

    private string progress;

    /// <summary>
    /// One row of the operation monitor. Every text starts empty rather than null, the flags start
    /// false and the duration at 0.
    /// </summary>
    public OperationInfo(int operationIdValue)
    {
        this.operationIdText = System.String.Empty;
        this.description = System.String.Empty;
        this.threadId = System.String.Empty;
        this.connectionId = System.String.Empty;
        this.operationType = System.String.Empty;
        this.namespaceName = System.String.Empty;
        this.client = System.String.Empty;
        this.appName = System.String.Empty;
        this.progress = System.String.Empty;
        // The operation id is readonly and fixed here; every other value stays settable.
        this.operationId = operationIdValue;
        return;
    }

    public int OperationId
    {
        get
        {
            return this.operationId;
        }
    }

    /// <summary>
    /// Separate from the numeric OperationId; nothing in this class keeps the two in step.
    /// </summary>
    public string OperationIdText
    {
        get
        {
            return this.operationIdText;
        }
        set
        {
            this.operationIdText = value;
            return;
        }
    }

    public string Description
    {
        get
        {
            return this.description;
        }
        set
        {
            this.description = value;
            return;
        }
    }

    public string ThreadId
    {
        get
        {
            return this.threadId;
        }
        set
        {
            this.threadId = value;
            return;
        }
    }

    public string ConnectionId
    {
        get
        {
            return this.connectionId;
        }
        set
        {
            this.connectionId = value;
            return;
        }
    }

    public bool IsActive
    {
        get
        {
            return this.isActive;
        }
        set
        {
            this.isActive = value;
            return;
        }
    }

    /// <summary>
    /// Stored as given; no check rejects negative durations.
    /// </summary>
    public long DurationMs
    {
        get
        {
            return this.durationMs;
        }
        set
        {
            this.durationMs = value;
            return;
        }
    }

    public string OperationType
    {
        get
        {
            return this.operationType;
        }
        set
        {
            this.operationType = value;
            return;
        }
    }

    public string Namespace
    {
        get
        {
            return this.namespaceName;
        }
        set
        {
            this.namespaceName = value;
            return;
        }
    }

    public string Client
    {
        get
        {
            return this.client;
        }
        set
        {
            this.client = value;
            return;
        }
    }

    public string AppName
    {
        get
        {
            return this.appName;
        }
        set
        {
            this.appName = value;
            return;
        }
    }

    public string Progress
    {
        get
        {
            return this.progress;
        }
        set
        {
            this.progress = value;
            return;
        }
    }

    public bool IsKillPending
    {
        get
        {
            return this.isKillPending;
        }
        set
        {
            // Only stores the flag; setting it runs no other code in this class.
            this.isKillPending = value;
            return;
        }
    }
}

/// <summary>
/// Options bundle with public get/set pairs and no validation on any value.
/// </summary>
public class ViewData
{
    private bool allowPartial;

    private bool secondaryPreferred;

    private bool cacheResults;

    private AuthenticationMode readPreference;

    private DateTimeFormat writeConcern;

    private int batchSize;

    private TargetKind cursor;

    /// <summary>
    /// Starts the three enum values at their const_0 member and the batch size at 10; the three
    /// bool options stay false.
    /// </summary>
    public ViewData()
    {
        this.SetReadPreference(AuthenticationMode.const_0);
        this.SetWriteConcern(DateTimeFormat.const_0);
        this.SetBatchSize(10);
        this.SetCursor(TargetKind.const_0);
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetAllowPartial()
    {
        return this.allowPartial;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetAllowPartial(bool value)
    {
        this.allowPartial = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetSecondaryPreferred()
    {
        return this.secondaryPreferred;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondaryPreferred(bool value)
    {
        this.secondaryPreferred = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetCacheResults()
    {
        return this.cacheResults;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetCacheResults(bool value)
    {
        this.cacheResults = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public AuthenticationMode GetReadPreference()
    {
        return this.readPreference;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetReadPreference(AuthenticationMode value)
    {
        this.readPreference = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public DateTimeFormat GetWriteConcern()
    {
        return this.writeConcern;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetWriteConcern(DateTimeFormat value)
    {
        this.writeConcern = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBatchSize()
    {
        return this.batchSize;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetBatchSize(int value)
    {
        // Any int is stored, including 0 or negative values.
        this.batchSize = value;
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public TargetKind GetCursor()
    {
        return this.cursor;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetCursor(TargetKind value)
    {
        this.cursor = value;
        return;
    }
}

/// <summary>
/// Wraps one Microsoft.Extensions.Logging level, chosen at construction and changeable later
/// through SetLevel.
/// </summary>
internal class LogSettings
{
    private LogLevel level;

    public LogSettings(LogLevel levelValue)
    {
        this.SetLevel(levelValue);
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public LogLevel GetLevel()
    {
        return this.level;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetLevel(LogLevel value)
    {
        this.level = value;
        return;
    }
}
