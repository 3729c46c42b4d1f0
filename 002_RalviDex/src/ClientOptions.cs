/*
 * Mutable set of client connection options that can be copied, compared field by field and written
 * out as a BSON document. A new instance has an empty host, three retries, trace level Off and
 * NonIgnorable element-name mode, so it counts as empty until a host is set. ToBsonDocument uses
 * IsEmpty and the host value to decide how much to write, so the host controls which other options
 * appear.
 */
using MongoDB.Bson;

internal sealed class ClientOptions
{
    private bool _useTls;
    private bool _verifyCert;
    private Punct _authMechanism;
    private bool _compressed;
    private bool _enableRetry;
    private string _host = string.Empty;
    private int _retryCount = 3;
    private CaseMode _traceLevel = CaseMode.Off;
    private CollationAlternate _elementNameMode = CollationAlternate.NonIgnorable;

    internal ClientOptions() { }

    /// <summary>
    /// Copies all nine options through the setters; the source must not be null.
    /// </summary>
    public ClientOptions(ClientOptions source)
    {
        SetHost(source.GetHost());
        SetRetryCount(source.GetRetryCount());
        SetUseTls(source.GetUseTls());
        SetTraceLevel(source.GetTraceLevel());
        SetVerifyCert(source.GetVerifyCert());
        SetElementNameMode(source.GetElementNameMode());
        SetAuthMechanism(source.GetAuthMechanism());
        SetCompressed(source.GetCompressed());
        SetEnableRetry(source.GetEnableRetry());
    }

    /// <summary>
    /// Equal when both references match, or when the other has the exact same runtime type and all
    /// nine options are equal; null gives false.
    /// </summary>
    internal bool IsSameAs(ClientOptions other)
    {
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        if (other == null)
        {
            return false;
        }

        if (GetType() != other.GetType())
        {
            return false;
        }

        // Host uses ordinal string equality, so hosts differing only in letter case are not the
        // same.
        return GetHost() == other.GetHost() && GetRetryCount() == other.GetRetryCount() && GetUseTls() == other.GetUseTls() &&
               GetTraceLevel() == other.GetTraceLevel() && GetVerifyCert() == other.GetVerifyCert() &&
               GetElementNameMode() == other.GetElementNameMode() && GetAuthMechanism() == other.GetAuthMechanism() &&
               GetCompressed() == other.GetCompressed() && GetEnableRetry() == other.GetEnableRetry();
    }

    internal BsonDocument ToBsonDocument()
    {
        var result = new BsonDocument();
        // An empty host produces a document with no elements at all.
        if (!IsEmpty())
        {
            result.Add(StringLookup.GetString(-1399439556), GetHost());
            // When the host equals one fixed lookup string, only the host element is written and
            // every other option is left out.
            if (GetHost() != StringLookup.GetString(-1399418078))
            {
                result.Add(StringLookup.GetString(-1399439551), GetUseTls());
                result.Add(StringLookup.GetString(-1399439535), CaseModeConverter.ToText(GetTraceLevel()));
                result.Add(StringLookup.GetString(-1399439519), GetRetryCount());
                result.Add(StringLookup.GetString(-1399439504), GetVerifyCert());
                // Element-name mode and auth mechanism are written only when they differ from
                // their enum's default value, so a default leaves the element absent rather than
                // written.
                if (GetElementNameMode() != default)
                {
                    result.Add(StringLookup.GetString(-1399440242), AlternateHandlingConverter.ToName(GetElementNameMode()));
                }

                if (GetAuthMechanism() != default)
                {
                    result.Add(StringLookup.GetString(-1399440226), TokenKindTexts.KindToText(GetAuthMechanism()));
                }

                result.Add(StringLookup.GetString(-1399451423), GetEnableRetry());
                result.Add(StringLookup.GetString(-1399440216), GetCompressed());
            }
        }

        return result;
    }

    /// <summary>
    /// Only the exact empty string counts; a null or whitespace host is not empty.
    /// </summary>
    internal bool IsEmpty()
    {
        return GetHost() == string.Empty;
    }

    internal string GetHost()
    {
        return _host;
    }

    internal void SetHost(string value)
    {
        _host = value;
    }

    internal int GetRetryCount()
    {
        return _retryCount;
    }

    internal void SetRetryCount(int value)
    {
        _retryCount = value;
    }

    internal bool GetUseTls()
    {
        return _useTls;
    }

    internal void SetUseTls(bool value)
    {
        _useTls = value;
    }

    internal CaseMode GetTraceLevel()
    {
        return _traceLevel;
    }

    internal void SetTraceLevel(CaseMode value)
    {
        _traceLevel = value;
    }

    internal bool GetVerifyCert()
    {
        return _verifyCert;
    }

    internal void SetVerifyCert(bool value)
    {
        _verifyCert = value;
    }

    internal CollationAlternate GetElementNameMode()
    {
        return _elementNameMode;
    }

    internal void SetElementNameMode(CollationAlternate value)
    {
        _elementNameMode = value;
    }

    internal Punct GetAuthMechanism()
    {
        return _authMechanism;
    }

    internal void SetAuthMechanism(Punct value)
    {
        _authMechanism = value;
    }

    internal bool GetCompressed()
    {
        return _compressed;
    }

    internal void SetCompressed(bool value)
    {
        _compressed = value;
    }

    internal bool GetEnableRetry()
    {
        return _enableRetry;
    }

    internal void SetEnableRetry(bool value)
    {
        _enableRetry = value;
    }
}
