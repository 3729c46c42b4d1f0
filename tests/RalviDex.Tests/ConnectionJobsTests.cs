using System;
using System.IO;
using System.Linq;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;

namespace RalviDex.Tests
{
    // Runs against the server on localhost:27017 (the stand-in that .ci/run starts).
    public class ConnectionJobsTests
    {
        // Register / edit server: each server is kept in the options file as a ConnectionSettings3
        // record, written and read by the options store's serializer (passwords through its
        // cipher). The store itself (ConfigStore<ApplicationOptions>, ConnectionTreeManager.LoadOptions
        // / Save) is not reached: ApplicationOptions' constructor stops at a hidden string.
        [Fact]
        public void RegisteredServerRecordRoundTripsThroughTheOptionsSerializer()
        {
            var stored = new ConnectionSettings3();
            stored.SetConnectionType(ConnectionType.Standalone);
            stored.SetAlias("ralvitest_register");
            stored.SetHost("db.example");
            stored.SetPort(27019);
            stored.SetAuthMechanism("SCRAM-SHA-1");
            stored.SetUser("ann");
            stored.SetStorePassword(true);
            stored.SetPassword("secret");
            var file = new MemoryStream();
            new ObjectSerializer(new StringCipher()).SerializeToStream(file, (IEntityWriter)stored);
            Assert.DoesNotContain("secret", System.Text.Encoding.UTF8.GetString(file.ToArray()));

            var loaded = new ConnectionSettings3();
            new ObjectSerializer(new StringCipher()).SerializeToStream(new MemoryStream(file.ToArray()), loaded);
            Assert.Equal(ConnectionType.Standalone, loaded.GetConnectionType());
            Assert.Equal("ralvitest_register", loaded.GetAlias());
            Assert.Equal("db.example", loaded.GetHost());
            Assert.Equal(27019, loaded.GetPort());
            Assert.Equal("SCRAM-SHA-1", loaded.GetAuthMechanism());
            Assert.Equal("ann", loaded.GetUser());
            Assert.Equal("secret", loaded.GetPassword());
        }

        // Copy / import connection string (the connection editor's copy and import commands, below
        // their clipboard): a Kerberos user name carries its realm after an at-sign, and the copied
        // string reads back as the same user, password and host.
        [Fact]
        public void CopiedConnectionStringReadsBackTheSameUserAndHost()
        {
            var settings = new ConnectionSettings();
            settings.Host.Host = "db.example";
            settings.Host.Port = 27019;
            settings.AuthMechanism = AuthMechanism.Gssapi;
            settings.Username = "ann@EXAMPLE.COM";
            settings.Password = "p@ss:w/rd%1";
            settings.AuthDatabase = "$external";
            var read = new ConnectionStringParser().Parse(settings.BuildConnectionString());
            Assert.Equal("db.example", read.Host.Host);
            Assert.Equal(27019, read.Host.Port);
            Assert.Equal(AuthMechanism.Gssapi, read.AuthMechanism);
            Assert.Equal("ann@EXAMPLE.COM", read.Username);
            Assert.Equal("p@ss:w/rd%1", read.Password);
        }

        // Test connection (the dialog's model, below TestConnectionForm): connects on a worker and
        // reports the server's version, or the failure for a port where nothing listens.
        [Fact]
        public void TestConnectionReportsSuccessAndFailure()
        {
            Func<int, Tuple<string, bool>> test = port =>
            {
                var properties = new ServerProperties();
                properties.Settings.Host.Port = port;
                properties.Settings.ConnectTimeoutSeconds = 2;
                var presenter = new TestConnectionPresenter(new ErrorDialogService());
                Tuple<string, bool> result = null;
                var done = new ManualResetEventSlim();
                presenter.AddFocusHandler((text, failed) => { result = Tuple.Create(text, failed); done.Set(); });
                presenter.Attach(properties);
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
                Assert.Equal(result.Item2, presenter.GetLayout().IsChecked());
                return result;
            };
            var success = test(27017);
            Assert.False(success.Item2);
            Assert.Contains("established successfully", success.Item1);
            Assert.True(test(27099).Item2);

            // The add-host dialog's test on a server whose profile has an SSH tunnel, the tunnel
            // off for the host: it connects to the host itself.
            var tunnelled = new ServerProperties();
            tunnelled.Settings.ConnectTimeoutSeconds = 2;
            tunnelled.Settings.Host.UseSsl = true;
            tunnelled.Settings.Host.Options.SetPrefix("localhost");
            tunnelled.Settings.Host.Options.SetMaxLength(27099);
            var container = StartTests.Registered();
            var presenter = new TestConnectionPresenter(new ErrorDialogService());
            var reported = new System.Collections.Concurrent.BlockingCollection<string>();
            presenter.AddFocusHandler((text, failed) => reported.Add(text));
            container.AddInstance<IFormControl>(presenter);
            var host = container.Get<ILockableItem>();
            host.Configure(tunnelled);
            host.Glyph().SetCurrent("localhost");
            host.Corner().Reset();
            Assert.True(reported.TryTake(out string report, 30000));
            Assert.Contains("established successfully", report);
        }

        // Refresh (RefreshObjectHandler's work: the node's query is loaded, then its children are
        // synchronised) picks up a database made behind the program's back; disconnect
        // (WorkareaItemHandler through the workspace) closes the connection and empties the node.
        [Fact]
        public void RefreshFindsNewDatabaseAndDisconnectClearsServer()
        {
            var client = new MongoClient("mongodb://localhost:27017");
            client.DropDatabase("ralvitest_refresh");
            var server = new ServerNode(new ServerProperties(), true, false, false, true, false);
            ServerJobsTests.Load(server);
            Assert.Null(server.Databases.FindByName("ralvitest_refresh"));

            client.GetDatabase("ralvitest_refresh").GetCollection<BsonDocument>("made").InsertOne(new BsonDocument("x", 1));
            var changes = ServerJobsTests.Refresh(server);
            Assert.Contains(changes, c => c.Mode() == ItemMode.Added && c.Item().Title == "ralvitest_refresh");
            Assert.NotNull(server.Databases.FindByName("ralvitest_refresh"));

            // The workspace as AppBootstrap joins it (disconnecting reads no options), with the tree
            // model listened to as the explorer view does.
            var tree = new SelectionTracker();
            tree.AddAddedHandler(change => { });
            var workspace = new ConnectionTreeManager(new ConfigStore<ApplicationOptions>(new ProEdition()), tree, new WorkspaceManager(), new ServiceContainer());
            new WorkareaItemHandler(workspace).Handle(server, null);
            Assert.False(server.IsConnected);
            Assert.Empty(server.Databases);
            client.DropDatabase("ralvitest_refresh");
        }

        // Script to clipboard: a collection's create script is built from the options the server
        // reports for it (capped, size, validator) and put on the clipboard.
        [Fact]
        public void CollectionCreateScriptToClipboard()
        {
            var client = new MongoClient("mongodb://localhost:27017");
            client.DropDatabase("ralvitest_script");
            var validator = new BsonDocument("total", new BsonDocument("$gte", 0));
            client.GetDatabase("ralvitest_script").CreateCollection("log", new CreateCollectionOptions<BsonDocument> { Capped = true, MaxSize = 4096, Validator = validator });
            var server = new ServerNode(new ServerProperties(), true, false, false, true, false);
            ServerJobsTests.Load(server);
            var database = server.Databases.FindByName("ralvitest_script");
            ServerJobsTests.Load(database);
            IItem log = database.Collections.FindByName("log");

            string script = null;
            var thread = new Thread(() =>
            {
                new CopyValueCommand().Handle(log, new ScriptToClipboardCommand("collection.create"));
                script = System.Windows.Forms.Clipboard.GetText();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            Assert.StartsWith("db.createCollection(\"log\",", script);
            var options = BsonDocument.Parse(script.Substring(script.IndexOf('{'), script.LastIndexOf(')') - script.IndexOf('{')));
            Assert.True(options["capped"].AsBoolean);
            Assert.Equal(4096, options["size"].ToInt64());
            Assert.Equal(validator, options["validator"]);
            client.DropDatabase("ralvitest_script");
        }
    }
}
