/*
 * Small value holders around MongoDB's BsonDocument and ObjectId types. HashCodeBuilder folds
 * values into one int by repeated multiply-by-37-and-add. StoredDocument and DocumentReference
 * pair an id with a document. DbRole, Privilege2, ItemInfo and TextPair hold role, privilege and
 * settings data such as host, port and user name, with defaults set in their constructors.
 * Privilege2 uses ExportFormat values as its scope kind, and DoubleSetting2 marks an unset number
 * with -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// Each Add step sets hash to 37 * hash plus the value's hash code and returns this, so calls
/// chain; the default seed is 17. Example: AddInt(5) on a new builder gives 37 * 17 + 5 = 634.
/// </summary>
internal class HashCodeBuilder
{
    private int hash;

    public HashCodeBuilder()
    {
        hash = 17;
    }

    public HashCodeBuilder(int seed)
    {
        hash = seed;
    }

    public override int GetHashCode()
    {
        return hash;
    }

    public HashCodeBuilder AddBool(bool value)
    {
        hash = 37 * hash + value.GetHashCode();
        return this;
    }

    public HashCodeBuilder AddInt(int value)
    {
        hash = 37 * hash + value.GetHashCode();
        return this;
    }

    public HashCodeBuilder AddLong(long value)
    {
        hash = (37 * hash) + value.GetHashCode();
        return this;
    }

    public HashCodeBuilder AddNullable<T>(T? value) where T : struct
    {
        hash = (37 * hash) + (!value.HasValue ? -1 : value.Value.GetHashCode());
        return this;
    }

    public HashCodeBuilder AddObject(object value)
    {
        hash = (37 * hash) + (value == null ? -1 : value.GetHashCode());
        return this;
    }

    /// <summary>
    /// A null sequence adds a single -1 term, while an empty one adds none and leaves the hash
    /// unchanged, so the two hash differently; null items each add -1.
    /// </summary>
    public HashCodeBuilder AddEnumerable(IEnumerable values)
    {
        if (values == null)
        {
            hash = (37 * hash) + -1;
        }
        else
        {
            foreach (object item in values)
            {
                hash = (37 * hash) + (item == null ? -1 : item.GetHashCode());
            }
        }
        return this;
    }

    public HashCodeBuilder AddValues<T>(IEnumerable<T> values) where T : struct
    {
        // No null check on items is needed since T is a value type; an empty sequence leaves the
        // hash unchanged.
        foreach (var local in values) hash = (37 * hash) + local.GetHashCode();
        return this;
    }
}

internal class StoredDocument
{
    private ObjectId id;
    private BsonDocument document;
    private IList<string> tags;

    public StoredDocument(ObjectId id, BsonDocument document, IEnumerable<string> tags)
    {
        SetId(id);
        SetDocument(document);
        // The tags are copied into a new list, so later changes to the passed sequence don't reach
        // this object; GetTags then returns that copy itself.
        SetTags(new List<string>(tags));
    }

    public ObjectId GetId()
    {
        return id;
    }

    private void SetId(ObjectId value)
    {
        id = value;
    }

    public BsonDocument GetDocument()
    {
        return document;
    }

    private void SetDocument(BsonDocument value)
    {
        document = value;
    }

    public IList<string> GetTags()
    {
        return tags;
    }

    private void SetTags(IList<string> value)
    {
        tags = value;
    }
}

internal class DocumentReference
{
    private BsonDocument document;
    private ObjectId id;

    /// <summary>
    /// The document is optional and stays null when only an id is given.
    /// </summary>
    public DocumentReference(ObjectId id, BsonDocument document = null)
    {
        SetId(id);
        SetDocument(document);
    }

    public BsonDocument GetDocument()
    {
        return document;
    }

    private void SetDocument(BsonDocument value)
    {
        document = value;
    }

    public ObjectId GetId()
    {
        return id;
    }

    private void SetId(ObjectId value)
    {
        id = value;
    }
}

internal class DbRole
{
    private string database;
    private string dbRole;

    public DbRole(string database, string dbRole)
    {
        // The null checks run only here; the public setters assign whatever they get.
        if (database == null)
        {
            throw new ArgumentNullException("database");
        }
        if (dbRole == null)
        {
            throw new ArgumentNullException("dbRole");
        }
        SetDatabase(database);
        SetDbRole(dbRole);
    }

    public string GetDatabase()
    {
        return database;
    }

    public void SetDatabase(string value)
    {
        database = value;
    }

    public string GetDbRole()
    {
        return dbRole;
    }

    public void SetDbRole(string value)
    {
        dbRole = value;
    }
}

/// <summary>
/// The scope kind is held as an ExportFormat value: Csv means one database and collection, Json the
/// cluster, Xml any resource, as Describe renders them.
/// </summary>
internal class Privilege2
{
    private List<string> names;
    private ExportFormat scope;
    private string database;
    private string collection;

    /// <summary>
    /// Private, so instances come only from the three factories; the defaults are a collection
    /// scope with empty database, collection and name list.
    /// </summary>
    private Privilege2()
    {
        SetScope(ExportFormat.Csv);
        SetDatabase(string.Empty);
        SetCollection(string.Empty);
        SetNames(new List<string>());
    }

    public static Privilege2 CreateCluster()
    {
        var expression = new Privilege2();
        expression.SetScope(ExportFormat.Json);
        return expression;
    }

    public static Privilege2 CreateAnyResource()
    {
        var expression = new Privilege2();
        expression.SetScope(ExportFormat.Xml);
        return expression;
    }

    public static Privilege2 CreateCollection(string database, string collection)
    {
        if (database == null)
        {
            throw new ArgumentNullException("database");
        }
        if (collection == null)
        {
            throw new ArgumentNullException("collection");
        }
        var expression = new Privilege2();
        expression.SetScope(ExportFormat.Csv);
        expression.SetDatabase(database);
        expression.SetCollection(collection);
        return expression;
    }

    public string Describe()
    {
        // Example: CreateCollection("sales", "orders") gives db: "sales", collection: "orders".
        // Any scope value outside the three cases throws ArgumentOutOfRangeException.
        switch (GetScope())
        {
            case ExportFormat.Csv:
                return string.Format("db: \"{0}\", collection: \"{1}\"", GetDatabase(), GetCollection());

            case ExportFormat.Json:
                return "cluster: true";

            case ExportFormat.Xml:
                return "anyResource: true";
        }
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Builds a comma-separated list of quoted names: ["find", "insert"] gives "find", "insert",
    /// and an empty list gives an empty string. Each item adds at least its two quotes, so the
    /// separator test also works for empty names.
    /// </summary>
    public string JoinNames()
    {
        string str = string.Empty;
        foreach (string str2 in GetNames())
        {
            if (str != string.Empty)
            {
                str = str + ", ";
            }
            str = str + $"\"{str2}\"";
        }
        return str;
    }

    public ExportFormat GetScope()
    {
        return scope;
    }

    private void SetScope(ExportFormat value)
    {
        scope = value;
    }

    public string GetDatabase()
    {
        return database;
    }

    private void SetDatabase(string value)
    {
        database = value;
    }

    public string GetCollection()
    {
        return collection;
    }

    private void SetCollection(string value)
    {
        collection = value;
    }

    /// <summary>
    /// Returns the live list; with no public setter, names are added through this reference.
    /// </summary>
    public List<string> GetNames()
    {
        return names;
    }

    private void SetNames(List<string> value)
    {
        names = value;
    }
}

/// <summary>
/// Stores -1.0 to mean no value: HasValue is true only above -1, so -1, anything lower and NaN all
/// read as unset.
/// </summary>
internal class DoubleSetting2
{
    private double value;

    public DoubleSetting2()
    {
        SetValue(-1.0);
    }

    public double GetValue()
    {
        return value;
    }

    public void SetValue(double newValue)
    {
        value = newValue;
    }

    public bool HasValue()
    {
        return (GetValue() > -1.0);
    }
}

internal class ItemInfo
{
    private string label;
    private bool verbose;
    private int retryCount;
    private bool enabled;
    private string userName;
    private string password;
    private readonly bool readOnly;
    private int port;
    private string host;
    private TextPair credentials;
    private DoubleSetting2 timeout;
    private GeoBounds sessionOptions;

    /// <summary>
    /// readOnly is fixed here; the other defaults are retry count 1, empty strings, port 0, both
    /// flags false and fresh credentials, timeout and session option objects.
    /// </summary>
    public ItemInfo(bool readOnly)
    {
        this.readOnly = readOnly;
        SetLabel(string.Empty);
        SetRetryCount(1);
        SetUserName(string.Empty);
        SetPassword(string.Empty);
        SetCredentials(new TextPair());
        SetTimeout(new DoubleSetting2());
        SetSessionOptions(new GeoBounds());
        SetHost(string.Empty);
    }

    public string GetLabel()
    {
        return label;
    }

    private void SetCredentials(TextPair value)
    {
        credentials = value;
    }

    public bool GetVerbose()
    {
        return verbose;
    }

    private void SetTimeout(DoubleSetting2 value)
    {
        timeout = value;
    }

    public int GetRetryCount()
    {
        return retryCount;
    }

    private void SetSessionOptions(GeoBounds value)
    {
        sessionOptions = value;
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public void SetHost(string value)
    {
        host = value;
    }

    public string GetUserName()
    {
        return userName;
    }

    public void SetLabel(string value)
    {
        label = value;
    }

    public string GetPassword()
    {
        return password;
    }

    public bool IsReadOnly()
    {
        return readOnly;
    }

    public int GetPort()
    {
        return port;
    }

    public string GetHost()
    {
        return host;
    }

    /// <summary>
    /// Credentials, timeout and session options have private setters, so callers change them by
    /// mutating the object returned here.
    /// </summary>
    public TextPair GetCredentials()
    {
        return credentials;
    }

    public DoubleSetting2 GetTimeout()
    {
        return timeout;
    }

    public void SetRetryCount(int value)
    {
        retryCount = value;
    }

    public void SetVerbose(bool value)
    {
        verbose = value;
    }

    public void SetUserName(string value)
    {
        userName = value;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    public void SetPassword(string value)
    {
        password = value;
    }

    public GeoBounds GetSessionOptions()
    {
        return sessionOptions;
    }

    public void SetPort(int value)
    {
        port = value;
    }
}

internal class TextPair
{
    private string first;
    private string second;

    /// <summary>
    /// Both parts start as empty strings rather than null.
    /// </summary>
    public TextPair()
    {
        SetFirst(string.Empty);
        SetSecond(string.Empty);
    }

    public string GetFirst()
    {
        return first;
    }

    public void SetFirst(string value)
    {
        first = value;
    }

    public string GetSecond()
    {
        return second;
    }

    public void SetSecond(string value)
    {
        second = value;
    }
}
