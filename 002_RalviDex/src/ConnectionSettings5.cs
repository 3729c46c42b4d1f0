/*
 * Holds a host, a port, a flag and a nested ConnectionSettings8, with a copy constructor that
 * Clone uses so a copy does not share the nested settings object.
 */
using System;

internal sealed class ConnectionSettings5 : ICloneable
{
    private string host;
    private int port;
    private bool extraFlag;
    private ConnectionSettings8 extraSettings;

    internal ConnectionSettings5()
    {
        this.SetHost(StringLookup.GetString(-1399679682));
        // 27017 is MongoDB's standard server port.
        this.SetPort(27017);
        this.ExtraFlag = false;
        this.ExtraSettings = new ConnectionSettings8();
    }

    internal ConnectionSettings5(ConnectionSettings5 other)
    {
        this.SetHost(other.GetHost());
        this.SetPort(other.GetPort());
        this.ExtraFlag = other.ExtraFlag;
        // The copy gets its own ConnectionSettings8 instance rather than the original's reference;
        // a null argument throws NullReferenceException at the first read.
        this.ExtraSettings = new ConnectionSettings8(other.ExtraSettings);
    }

    public object Clone()
    {
        return new ConnectionSettings5(this);
    }

    internal string GetHost()
    {
        return host;
    }

    internal void SetHost(string value)
    {
        host = value;
    }

    internal int GetPort()
    {
        return port;
    }

    internal void SetPort(int value)
    {
        port = value;
    }

    [PropertyValue]
    internal bool ExtraFlag
    {
        get
        {
            return extraFlag;
        }

        set
        {
            extraFlag = value;
        }
    }

    [PropertyValue]
    internal ConnectionSettings8 ExtraSettings
    {
        get
        {
            return extraSettings;
        }

        set
        {
            extraSettings = value;
        }
    }
}
