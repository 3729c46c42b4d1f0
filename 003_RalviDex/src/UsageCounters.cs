/*
 * Holds four labelled string values for one namespace: total, read and write counts kept as text.
 * The constructor checks each argument and the read-only fields keep the values fixed afterwards.
 * No parsing happens here, so the strings are returned exactly as supplied.
 */
using System;

public class UsageCounters
{
    private readonly string ns;
    private readonly string total;
    private readonly string read;
    private readonly string write;

    public UsageCounters(string ns, string total, string read, string write)
    {
        // Only null is rejected, and the arguments are checked in order, so the first null one
        // names the exception. Empty strings are accepted.
        if (ns == null)
        {
            throw new ArgumentNullException("ns");
        }
        if (total == null)
        {
            throw new ArgumentNullException("total");
        }
        if (read == null)
        {
            throw new ArgumentNullException("read");
        }
        if (write == null)
        {
            throw new ArgumentNullException("write");
        }
        this.ns = ns;
        this.total = total;
        this.read = read;
        this.write = write;
    }

    public string Namespace =>
        this.ns;

    public string Total =>
        this.total;

    public string Read =>
        this.read;

    public string Write =>
        this.write;
}
