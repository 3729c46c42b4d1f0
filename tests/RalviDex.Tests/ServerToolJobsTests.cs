using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;

namespace RalviDex.Tests
{
    // Roles, shards, server status and the operation monitor. Window models are resolved from the
    // container as the start registers them; their error dialog is replaced by a list of errors.
    public class ServerToolJobsTests
    {
        private class Errors : List<System.Exception>, IErrorLogger
        {
            public void LogException(System.Exception exception) { Add(exception); }
            public void LogMessage(string message) { Add(new System.Exception(message)); }
            public void LogEntry(string source, string message) { Add(new System.Exception(message)); }
        }

        private static T Resolve<T>(Errors errors)
        {
            var container = StartTests.Registered();
            container.AddInstance<IErrorLogger>(errors);
            return container.Get<T>();
        }

        private static ServerNode Connect(int port, bool loadShards)
        {
            var properties = new ServerProperties();
            properties.Settings.Host.Port = port;
            if (loadShards)
            {
                properties.Settings.ClusterType = ConnectionKind.Mongos;
            }
            var server = new ServerNode(properties, true, loadShards, false, true, false);
            ServerJobsTests.Load(server);
            return server;
        }

        private static BsonArray Roles(string database)
        {
            var command = new BsonDocument { { "rolesInfo", "auditor" }, { "showPrivileges", true } };
            return ServerJobsTests.Check(database).RunCommand<BsonDocument>(command)["roles"].AsBsonArray;
        }

        // A custom role is made with createRole (a collection privilege and an inherited role), read
        // back by the database's load (rolesInfo), changed with updateRole and dropped with dropRole.
        [Fact]
        public void NewEditAndDeleteRole()
        {
            IMongoRepository database = ServerJobsTests.OpenDatabase("ralvitest_roles");
            if (Roles("ralvitest_roles").Count != 0)
            {
                ServerJobsTests.Check("ralvitest_roles").RunCommand<BsonDocument>(new BsonDocument("dropRole", "auditor"));
            }
            var role = new DatabaseRef("auditor");
            var privilege = ResourcePrivilege.ForCollection("ralvitest_roles", "orders");
            privilege.Actions().Add("find");
            role.GetPrivileges().Add(privilege);
            role.GetRoles().Add(DatabaseRole2.Create("ralvitest_roles", "read"));
            database.OpenView(role);
            var stored = Assert.Single(Roles("ralvitest_roles"));
            Assert.Equal(new BsonDocument { { "db", "ralvitest_roles" }, { "collection", "orders" } }, stored["privileges"][0]["resource"]);
            Assert.Equal("read", stored["roles"][0]["role"].AsString);

            ServerJobsTests.Refresh((IPaintSource)database);
            var node = database.Databases.FindByName("auditor");
            var edited = (DatabaseRef)node.Role.Clone();
            edited.GetPrivileges()[0].Actions().Add("insert");
            database.CloseView(node, edited);
            stored = Assert.Single(Roles("ralvitest_roles"));
            Assert.Equal(new BsonArray { "find", "insert" }, stored["privileges"][0]["actions"]);
            Assert.Equal("orders", stored["privileges"][0]["resource"]["collection"].AsString);

            database.UpdateView(node);
            Assert.Empty(Roles("ralvitest_roles"));
        }

        // Shards: the add-shard window sends addShard (host:port and name) to a mongos, the shards
        // folder lists them on the next load, and the remove-shard window drains one and removes it
        // with removeShard. A mongos stand-in is started on port 27020 (shards are only named).
        [Fact]
        public void AddAndRemoveShard()
        {
            using (var process = ServerJobsTests.StartStandIn(27020, "--mongos"))
            {
                try
                {
                    var server = Connect(27020, true);
                    var admin = new MongoClient("mongodb://localhost:27020/?connect=direct").GetDatabase("admin");
                    var errors = new Errors();
                    var add = Resolve<IHighlightStyle>(errors);
                    foreach (int port in new[] { 27021, 27022 })
                    {
                        add.Rebuild(server);
                        add.Normal.SetCurrent("shard" + port);
                        add.Selected.SetCurrent("localhost");
                        add.Cursor.SetCurrent(port);
                        ((AddShardPresenter)add).Execute();
                    }
                    Assert.Empty(errors);
                    var shards = admin.RunCommand<BsonDocument>(new BsonDocument("listShards", 1))["shards"].AsBsonArray;
                    Assert.Equal(new BsonArray { "localhost:27021", "localhost:27022" }, new BsonArray(shards.Select(s => s["host"])));

                    ServerJobsTests.Refresh(server);
                    Assert.Equal(new[] { "shard27021", "shard27022" }, server.Users.Select(n => n.GetShardInfo().GetName()).ToArray());
                    var remove = (DeleteShardPresenter)Resolve<ISyntaxRules>(errors);
                    remove.AddRange(server.Users.FindByName("shard27021"));
                    var steps = new List<string>();
                    var done = new System.Threading.ManualResetEventSlim();
                    remove.TokenAdded += (step, state, text) => { lock (steps) { steps.Add(step + " " + state + " " + text); } if ((step == "FinalizeMigration" && state == "Success") || state == "Error") done.Set(); };
                    remove.Patterns.Reset();
                    Assert.True(done.Wait(20000));
                    Assert.True(steps.Contains("FinalizeMigration Success "), string.Join("|", steps));
                    shards = admin.RunCommand<BsonDocument>(new BsonDocument("listShards", 1))["shards"].AsBsonArray;
                    Assert.Equal("shard27022", Assert.Single(shards)["_id"].AsString);
                }
                finally
                {
                    process.Kill();
                }
            }
        }

        // Server status reads serverStatus and the other status pages on a worker; a page the server
        // refuses is left out, so every page here must come back.
        [Fact]
        public void ServerStatusPages()
        {
            var status = Resolve<IServerView2>(new Errors());
            status.Bind(Connect(27017, false));
            var done = new System.Threading.ManualResetEventSlim();
            var presenter = (ServerStatusPresenter)status;
            presenter.TextSaved += done.Set;
            presenter.TextLoaded += done.Set;
            status.Reset();
            Assert.True(done.Wait(20000));
            Assert.Equal(new[] { "serverStatus", "hostInfo", "buildInfo", "getCmdLineOpts" }, presenter.Columns);
            Assert.Equal("mongod", presenter.Documents[0]["process"].AsString);
            Assert.Equal(27017, presenter.Documents[3]["parsed"]["net"]["port"].ToInt32());
        }

        // The operation monitor's rows are the server's running operations (currentOp), here the
        // currentOp command itself. (The monitor window model cannot open: its refresh delay comes
        // from the options, whose construction stops at a hidden string.)
        [Fact]
        public void OperationMonitorReadsCurrentOperations()
        {
            IMongoRepository database = ServerJobsTests.OpenDatabase("ralvitest_operations");
            var operations = database.CreateDocument()["inprog"].AsBsonArray.Select(op => op.AsBsonDocument);
            var own = Assert.Single(operations, op => op["command"].AsBsonDocument.Contains("currentOp"));
            Assert.Equal("admin.$cmd", own["ns"].AsString);
        }
    }
}
