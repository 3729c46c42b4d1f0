using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;

namespace RalviDex.Tests
{
    // No SQL server runs here: the import worker is handed its tables through the program's own
    // source class (DatabaseProvider), as SqlDatabaseEngine and MySqlDatabaseProvider hand them.
    public class ImportSqlJobsTests
    {
        private sealed class Tables : DatabaseProvider
        {
            public readonly Dictionary<string, DataTable> All = new Dictionary<string, DataTable>();
            public readonly ManualResetEventSlim Closed = new ManualResetEventSlim();
            public int Opened;

            public override void Open() { Opened++; }

            public override void Close() { Closed.Set(); }

            public override string[] GetTableNames() { return All.Keys.ToArray(); }

            public override IDataReader ReadTable(string tableName) { return All[tableName].CreateDataReader(); }

            public override int CountRows(string tableName) { return All[tableName].Rows.Count; }
        }

        // A column value of a type the converter does not know is stored as its text: here the
        // count of documents already in the target collection when the row is converted.
        private sealed class Landed
        {
            public override string ToString()
            {
                return ServerJobsTests.Check("ralvitest_importsql")
                    .GetCollection<BsonDocument>("dbo.Orders").CountDocuments(new BsonDocument()).ToString();
            }
        }

        // Import SQL database: each chosen table goes into a collection of its (safe) name, typed
        // values converted, rows written in batches of the batch size; an existing collection is
        // replaced when "replace existing" is set; one source connection serves all tables; each
        // collection the worker creates is handed to the tree (the window does it on its thread).
        [Fact]
        public void ImportTablesIntoCollectionsInBatches()
        {
            var container = StartTests.Registered();
            var database = ServerJobsTests.OpenDatabase("ralvitest_importsql");
            database.OpenCollection(new CollectionInfo("_lines")).Insert(new BsonDocument("_id", "stale"));
            var adapter = container.Get<IDataAccess>();
            var added = new List<IItem>();
            container.Get<IItemList>().AddAddedHandler(change => added.Add(change.Target));
            adapter.Attach(database);

            var orders = new DataTable();
            orders.Columns.Add("id", typeof(int));
            orders.Columns.Add("customer", typeof(string));
            orders.Columns.Add("total", typeof(decimal));
            orders.Columns.Add("paid", typeof(bool));
            orders.Columns.Add("placed", typeof(DateTime));
            orders.Columns.Add("ship.city", typeof(string));
            orders.Columns.Add("landed", typeof(Landed));
            var placed = new DateTime(2020, 5, 1, 10, 30, 0, DateTimeKind.Utc);
            for (int i = 1; i <= 5; i++)
            {
                orders.Rows.Add(i, "c" + i, 10.5m * i, i % 2 == 0, placed.AddDays(i), i == 1 ? (object)DBNull.Value : "Lyon", new Landed());
            }
            var lines = new DataTable();
            lines.Columns.Add("big", typeof(long));
            lines.Columns.Add("data", typeof(byte[]));
            lines.Rows.Add(5000000000L, new byte[] { 1, 2 });
            var source = new Tables();
            source.All["dbo.Orders"] = orders;
            source.All["2lines"] = lines;

            var log = new List<ExportRecord>();
            var next = new Queue<string>(new[] { "2lines" });
            var worker = new ImportWorker(source, adapter, true, 2);
            worker.AddLogged(record => { lock (log) { log.Add(record); } });
            var created = new List<IDataResultSet>();
            worker.AddSchemaCreated(set => { lock (created) { created.Add(set); } });
            worker.AddNextItemRequested((ImportWorker sender, out string from, out string to) =>
            {
                Assert.False(sender.Failed());
                from = next.Count == 0 ? string.Empty : next.Dequeue();
                to = from == string.Empty ? string.Empty : adapter.GetSafeName(from);
            });
            worker.Start("dbo.Orders", adapter.GetSafeName("dbo.Orders"));
            Assert.True(source.Closed.Wait(30000));

            Assert.Equal(1, source.Opened);
            created.ForEach(adapter.SaveCollection);
            Assert.Contains(added, item => item.Title == "dbo.Orders" && database.Collections.FindByName("dbo.Orders") == item);
            Assert.Contains(log, r => r.Title() == "'dbo.Orders': Completed. 5 document(s) have been imported.");
            Assert.Contains(log, r => r.Title() == "'2lines': Completed. 1 document(s) have been imported.");
            Assert.Contains(log, r => r.Name() == "dbo.Orders" && r.Length() == 5 && r.Index() == 5);
            var check = ServerJobsTests.Check("ralvitest_importsql");
            var stored = check.GetCollection<BsonDocument>("dbo.Orders").Find(new BsonDocument()).Sort(new BsonDocument("id", 1)).ToList();
            Assert.Equal(new[] { "0", "0", "2", "2", "4" }, stored.Select(d => d["landed"].AsString));
            stored[1].Remove("_id");
            Assert.Equal(new BsonDocument
            {
                { "id", 2 }, { "customer", "c2" }, { "total", 21.0 }, { "paid", true },
                { "placed", new BsonDateTime(placed.AddDays(2)) }, { "ship_city", "Lyon" }, { "landed", "0" },
            }, stored[1]);
            Assert.Equal(BsonNull.Value, stored[0]["ship_city"]);
            var line = check.GetCollection<BsonDocument>("_lines").Find(new BsonDocument()).Single();
            Assert.Equal(5000000000L, line["big"].AsInt64);
            Assert.Equal(new byte[] { 1, 2 }, line["data"].AsByteArray);
            database.Server.RemoveDatabase("ralvitest_importsql");
        }

        private sealed class Windows : IBinder2
        {
            public void Bind(IStyledControl control, IWidget provider) { }

            public void Unbind(IStyledControl control) { }
        }

        // Closing the import window releases the binders of both connection panels: neither the SQL
        // Server nor the MySQL settings keep a handler into the closed window.
        [Fact]
        public void ClosingTheWindowReleasesBothConnectionPanels()
        {
            var container = StartTests.Registered();
            var model = (ImportSqlPresenter)container.Get<IEntity>();
            new CompositePresenter(model, container.Get<IEditableRange>(), new Windows());
            model.Text();
            Assert.Null(typeof(SqlServerConnectionProvider).GetField("connectedState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(model.Context()));
            Assert.Null(typeof(MySqlConnectionProvider).GetField("connected", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(model.Session()));
        }

        // The SQL side without a server: the connections the import window builds from its
        // settings, and the quoted table names the providers put in "select * from ...".
        [Fact]
        public void SourceConnectionsAndQuotedTableNames()
        {
            var sqlServer = new SqlServerConnectionProvider();
            sqlServer.Schema().SetCurrent(@"db1\SQLEXPRESS");
            sqlServer.Query().SetCurrent(false);
            sqlServer.Statement().SetCurrent(true);
            sqlServer.Builder().SetCurrent("sa");
            sqlServer.Mapper().SetCurrent("pw");
            sqlServer.Parser().SetCurrent("Shop");
            sqlServer.Disconnect();
            var sql = new System.Data.SqlClient.SqlConnectionStringBuilder(sqlServer.CreateConnection().ConnectionString);
            Assert.Equal(@"db1\SQLEXPRESS", sql.DataSource);
            Assert.Equal(new object[] { false, "sa", "pw", "Shop", 15 }, new object[] { sql.IntegratedSecurity, sql.UserID, sql.Password, sql.InitialCatalog, sql.ConnectTimeout });

            var mySql = new MySqlConnectionProvider();
            mySql.Options().SetCurrent(3307);
            mySql.Filter().SetCurrent("root");
            mySql.Parser().SetCurrent("shop");
            mySql.Close();
            var my = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(mySql.CreateConnection().ConnectionString);
            Assert.Equal(new object[] { "localhost", 3307u, "root", "shop", 30u }, new object[] { my.Server, my.Port, my.UserID, my.Database, my.DefaultCommandTimeout });
            mySql.Parser().SetCurrent("");
            Assert.Throws<MySqlConfigurationException>(() => mySql.Close());

            Assert.Equal("[dbo].[Order]]s]", SqlServerInstances.QuoteQualifiedName("dbo.Order]s"));
            Assert.Equal("`a``b`", BacktickQuoter.QuoteBacktick("a`b"));
        }
    }
}
