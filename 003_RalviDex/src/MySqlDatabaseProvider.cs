/*
 * Implements the provider contract over one MySqlConnection supplied by the caller, which every
 * command reuses, so Open has to run before any query method. Table listing and row counting
 * buffer their results into a DataTable. ReadTable instead hands back a reader for the caller to
 * consume.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
public class MySqlDatabaseProvider : DatabaseProvider
{
    private readonly MySqlConnection connection;
    /// <summary>
    /// A null connection is rejected here, so later calls never have to check for it.
    /// </summary>
    public MySqlDatabaseProvider(MySqlConnection connection)
    {
        if (connection == null)
        {
            throw new ArgumentNullException("connection");
        }
        this.connection = connection;
    }
    public override void Open()
    {
        connection.Open();
    }
    public override void Close()
    {
        connection.Close();
    }
    /// <summary>
    /// Runs SHOW TABLES, takes the first column of each row as a table name, and sorts the names
    /// before returning them.
    /// </summary>
    public override IReadOnlyList<string> GetTableNames()
    {
        List<string> list = new List<string>();
        using (MySqlCommand mySqlCommand = new MySqlCommand("show tables", connection))
        {
            DataTable dataTable = new DataTable();
            dataTable.Load(mySqlCommand.ExecuteReader());
            foreach (DataRow dataRow in dataTable.Rows)
            {
                list.Add((string)dataRow[0]);
            }
        }
        list.Sort();
        return list;
    }
    public override IDataReader ReadTable(string tableName)
    {
        IDataReader result;
        // The table name passes through BacktickQuoter.Quote before it is formatted into the
        // SELECT text.
        using (MySqlCommand mySqlCommand = new MySqlCommand(string.Format("select * from {0}", BacktickQuoter.Quote(tableName)), connection))
        {
            result = mySqlCommand.ExecuteReader();
        }
        return result;
    }
    public override int CountRows(string tableName)
    {
        using (MySqlCommand mySqlCommand = new MySqlCommand(string.Format("select count(*) from {0}", BacktickQuoter.Quote(tableName)), connection))
        {
            DataTable dataTable = new DataTable();
            dataTable.Load(mySqlCommand.ExecuteReader());
            // COUNT(*) yields one row with one cell. The boxed type of that cell depends on the
            // driver, so int, uint, long and ulong are tried in turn, and any other type falls
            // through to return 0.
            object obj = dataTable.Rows[0][0];
            if (obj is int)
            {
                int num = (int)obj;
                int result = num;
                return result;
            }
            if (obj is uint)
            {
                uint num2 = (uint)obj;
                int result = (int)num2;
                return result;
            }
            if (obj is long)
            {
                long num3 = (long)obj;
                int result = (int)num3;
                return result;
            }
            if (obj is ulong)
            {
                ulong num4 = (ulong)obj;
                int result = (int)num4;
                return result;
            }
        }
        return 0;
    }
}
