/*
 * Abstract contract for a database source: open and close it, list its tables, read a table's rows
 * and count them.
 */
using System.Collections.Generic;
using System.Data;
public abstract class DatabaseProvider
{
    public abstract void Open();
    public abstract void Close();
    public abstract IReadOnlyList<string> GetTableNames();
    public abstract IDataReader ReadTable(string tableName);
    public abstract int CountRows(string tableName);
}
