/*
 * Abstract contract for a data source: open and close it, list its column names, and run reader
 * queries and non-query commands.
 */
using System.Collections.Generic;
using System.Data;
namespace RalviDex;
internal abstract class DataSource
{
    public abstract void Open2();
    public abstract void Close2();
    public abstract IReadOnlyList<string> GetColumnNames();
    public abstract IDataReader ExecuteReader(string query);
    public abstract int ExecuteNonQuery(string command);
}
