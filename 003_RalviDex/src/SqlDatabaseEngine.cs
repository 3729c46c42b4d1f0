/*
 * A DatabaseProvider for SQL Server over one caller-supplied SqlConnection. Open and Close pass
 * straight through, and every command gets the configured timeout. Table names are quoted through
 * SqlServerInstances before they are put into queries.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

  internal class SqlDatabaseEngine : DatabaseProvider
  {
    private readonly SqlConnection connection;
    private readonly int commandTimeout;

    public SqlDatabaseEngine(SqlConnection sqlConnection, int timeout)
    {
      if (sqlConnection == null)
        throw new System.ArgumentNullException("sqlConnection");
      this.connection = sqlConnection;
      this.commandTimeout = timeout;
    }

    public override void Open()
    {
      this.connection.Open();
    }

    public override void Close()
    {
      this.connection.Close();
    }

    public override string[] GetTableNames()
    {
      List<string> list = new List<string>();
      foreach (DataRow row in (InternalDataCollectionBase)this.connection.GetSchema("Tables").Rows)
      {
        // In the ADO.NET "Tables" schema collection, columns 1 and 2 are the schema and table
        // name, giving names like "dbo.Orders". Rows are not filtered on table type, so views are
        // listed too.
        string name = (string)row[1] + "." + (string)row[2];
        list.Add(name);
      }
      return list.ToArray();
    }

    public override IDataReader ReadTable(string tableName)
    {
      using (SqlCommand sqlCommand = new SqlCommand(string.Format("select * from {0}", SqlServerInstances.QuoteQualifiedName(tableName)), this.connection))
      {
        sqlCommand.CommandTimeout = this.commandTimeout;
        // Disposing the command does not close the returned reader, so the caller must close it.
        // KeyInfo adds key column details to the schema table that the importer reads.
        return sqlCommand.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.KeyInfo);
      }
    }

    public override int CountRows(string tableName)
    {
      using (SqlCommand sqlCommand = new SqlCommand(string.Format("select count(*) from {0}", SqlServerInstances.QuoteQualifiedName(tableName)), this.connection))
      {
        sqlCommand.CommandTimeout = this.commandTimeout;
        DataTable dataTable = new DataTable();
        // Load consumes and closes the reader. The single count(*) value arrives as an int, hence
        // the direct cast.
        dataTable.Load(sqlCommand.ExecuteReader());
        return (int)dataTable.Rows[0][0];
      }
    }
  }
