/*
 * Holds one set of connection settings and copies itself through Clone, which calls the copy
 * constructor. That constructor copies each property and the two plain fields one at a time, so
 * any new setting must be added there to survive cloning.
 */
using System;

#nullable disable

internal sealed class ConnectionSettings8 : ICloneable
{
    private uint retryCount;

    private uint pollInterval;

    public ConnectionSettings8()
    {
        Host = string.Empty;
        // Port defaults to 22 here and in its PropertyValue attribute, while retry count and poll
        // interval start at 0.
        Port = 22;
        UserName = string.Empty;
        Password = string.Empty;
        UseSsl = false;
        Database = string.Empty;
        Collection = string.Empty;
    }

    public ConnectionSettings8(ConnectionSettings8 model)
    {
        Host = model.Host;
        Port = model.Port;
        UserName = model.UserName;
        Password = model.Password;
        UseSsl = model.UseSsl;
        Database = model.Database;
        Collection = model.Collection;

        // The two counters are plain fields without PropertyValue, so they are copied through
        // their accessors next to the properties.
        SetRetryCount(model.GetRetryCount());
        SetPollInterval(model.GetPollInterval());
    }

    public object Clone()
    {
        return new ConnectionSettings8(this);
    }

    public uint GetRetryCount()
    {
        return retryCount;
    }

    public void SetRetryCount(uint value)
    {
        retryCount = value;
    }

    public uint GetPollInterval()
    {
        return pollInterval;
    }

    public void SetPollInterval(uint value)
    {
        pollInterval = value;
    }

    [PropertyValue]
    public string Host { get; set; }

    [PropertyValue(22)]
    public uint Port { get; set; }

    [PropertyValue]
    public string UserName { get; set; }

    [PropertyValue]
    public string Password { get; set; }

    [PropertyValue]
    public bool UseSsl { get; set; }

    [PropertyValue]
    public string Database { get; set; }

    [PropertyValue]
    public string Collection { get; set; }
}
