/*
 * Holds one server status sample: a timestamp fixed at construction and twelve long counters, each
 * with a getter and a setter. Counters start at zero and change only through their setters. The
 * setters overwrite the stored value without checks, so negative values are kept as given.
 */
using System;

/// <summary>
/// Holds the counters of one server status sample.
/// </summary>
internal sealed class ServerStatusSample
{
    /// <summary>
    /// Readonly and set only by the constructor, so a sample's time can't change after creation.
    /// </summary>
    private readonly DateTime timestamp;
    /// <summary>
    /// Counter fields have no initializer, so each reads as zero until its setter runs; for
    /// example, a new sample returns 0 from Inserts2.
    /// </summary>
    private long inserts;
    private long updates;
    private long deletes;
    private long queries;
    private long getMores;
    private long commands;
    private long connections;
    private long faults;
    private long flushes;
    private long reads;
    private long writes;
    private long pages;

    public ServerStatusSample(DateTime timestamp)
    {
        this.timestamp = timestamp;
    }

    public DateTime Timestamp2()
    {
        return timestamp;
    }

    public long Inserts2()
    {
        return inserts;
    }

    /// <summary>
    /// Setters replace rather than add, so calling SetInserts(5) and then SetInserts(3) leaves 3.
    /// </summary>
    public void SetInserts(long value)
    {
        inserts = value;
    }

    public long Updates2()
    {
        return updates;
    }

    public void SetUpdates(long value)
    {
        updates = value;
    }

    public long Deletes2()
    {
        return deletes;
    }

    public void SetDeletes(long value)
    {
        deletes = value;
    }

    public long Queries2()
    {
        return queries;
    }

    public void SetQueries(long value)
    {
        queries = value;
    }

    public long GetMores2()
    {
        return getMores;
    }

    public void SetGetMores(long value)
    {
        getMores = value;
    }

    public long Commands2()
    {
        return commands;
    }

    public void SetCommands(long value)
    {
        commands = value;
    }

    public long Connections2()
    {
        return connections;
    }

    public void SetConnections(long value)
    {
        connections = value;
    }

    public long Faults2()
    {
        return faults;
    }

    public void SetFaults(long value)
    {
        faults = value;
    }

    public long Flushes2()
    {
        return flushes;
    }

    public void SetFlushes(long value)
    {
        flushes = value;
    }

    public long Reads2()
    {
        return reads;
    }

    public void SetReads(long value)
    {
        reads = value;
    }

    public long Writes2()
    {
        return writes;
    }

    public void SetWrites(long value)
    {
        writes = value;
    }

    public long Pages2()
    {
        return pages;
    }

    public void SetPages(long value)
    {
        pages = value;
    }
}
