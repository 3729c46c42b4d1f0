/*
 * Runs MySQL queries over a connection supplied by the caller; Open and Close only open and close
 * it, and the provider never creates or replaces it. Table names come from "show tables", while
 * the per-table queries pass the name through BacktickQuoter.QuoteBacktick and format it into
 * select text. Open must be called first, because each query method executes a command on this
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

/// <summary>
///     Represents MySQL database service.
/// </summary>
internal class MySqlDatabaseProvider : DatabaseProvider
{
    private readonly MySqlConnection connection;

    public MySqlDatabaseProvider(MySqlConnection connection)
    {
        // A null connection is rejected here, so every later method can use the field without
        // checking it.
        if (connection == null)
        {
            throw new ArgumentNullException("connection");
        }
        this.connection = connection;
    }

    /// <summary>
    ///     Initializes database driver services.
    /// </summary>
    public override void Open()
    {
        connection.Open();
    }

    /// <summary>
    ///     Destroys database driver services.
    /// </summary>
    public override void Close()
    {
        connection.Close();
    }

    /// <summary>
    ///     Gets table list.
    /// </summary>
    public override string[] GetTableNames()
    {
        List<string> list = new List<string>();
        using (MySqlCommand command = new MySqlCommand("show tables", connection))
        {
            DataTable table = new DataTable();
            // The whole result is loaded into a DataTable before it is read, and the first column
            // of each row is cast to string as a table name.
            table.Load(command.ExecuteReader());
            foreach (DataRow row in table.Rows)
            {
                list.Add((string) row[0]);
            }
        }
        return list.ToArray();
    }

    /// <summary>
    ///     Gets all records in the table.
    /// </summary>
    public override IDataReader ReadTable(string tableName)
    {
        string str = string.Format("select * from {0}", BacktickQuoter.QuoteBacktick(tableName));
        using (MySqlCommand command = new MySqlCommand(str, connection))
        {
            return command.ExecuteReader();
        }
    }

    /// <summary>
    ///     Gets the number of all records in the table.
    /// </summary>
    public override int CountRows(string tableName)
    {
        string str = string.Format("select count(*) from {0}", BacktickQuoter.QuoteBacktick(tableName));
        using (MySqlCommand command = new MySqlCommand(str, connection))
        {
            DataTable table = new DataTable();
            table.Load(command.ExecuteReader());
            // The count is in the first cell. Its type is tested against int, uint, long and ulong
            // in turn and cast to int, so a count of 42 held as a long returns 42. Any other type
            // falls through to 0.
            object obj2 = table.Rows[0][0];
            if (obj2 is int)
            {
                return (int) obj2;
            }
            if (obj2 is uint)
            {
                return (int) ((uint) obj2);
            }
            if (obj2 is long)
            {
                return (int) ((long) obj2);
            }
            if (obj2 is ulong)
            {
                return (int) ((ulong) obj2);
            }
        }
        return 0;
    }
}
