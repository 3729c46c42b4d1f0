/*
 * Holds a version string, an enabled flag and a numeric level, with a copy constructor and a
 * field-by-field comparison.
 */
using MongoDB.Bson;
using System;


class ProtocolOptions
{
    private string version;
    private bool enabled;
    private int level;
    internal ProtocolOptions()
    {
        // A new instance has version "1" and level 0, and it is disabled because the bool field
        // keeps its default false.
        Version = "1";
        Level = 0;
    }
    internal ProtocolOptions(ProtocolOptions other)
    {
        Version = other.Version;
        Enabled = other.Enabled;
        Level = other.Level;
    }
    internal bool HasSameSettings(ProtocolOptions other)
    {
        // All three fields must match; Version is compared with ordinal string equality.
        return Version == other.Version && Enabled == other.Enabled && Level == other.Level;
    }
    internal BsonDocument ToDocument()
    {
        return null;
    }
    internal string Version
    {
        get
        {
            return version;
        }
        set
        {
            version = value;
        }
    }
    internal bool Enabled
    {
        get
        {
            return enabled;
        }
        set
        {
            enabled = value;
        }
    }
    internal int Level
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }
}
