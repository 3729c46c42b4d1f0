using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;

namespace RalviDex.Tests
{
    // Runs against the server on localhost:27017 (the stand-in that .ci/run starts). The jobs are
    // built by the start's own container; only the dialogs are replaced: an error dialog fails the
    // test, a message is kept.
    public class DatabaseJobsTests
    {
        private const int Port = 27017;

        internal sealed class Dialogs : IErrorLogger, IMessageBox
        {
            public readonly List<string> Messages = new List<string>();

            public void LogException(Exception exception) { throw new InvalidOperationException("error dialog", exception); }

            public void LogMessage(string message) { throw new InvalidOperationException(message); }

            public void LogEntry(string source, string message) { throw new InvalidOperationException(source + ": " + message); }

            public void ShowMessage(string message, string button = "OK", string caption = "Information") { Messages.Add(message); }
        }

        // The open and save file dialogs: both answer with the chosen file under the default
        // extension the caller gave that dialog, as the dialogs add it to a name typed without one.
        internal sealed class FileDialogs : IAffixSettings, IKeyValueSetting
        {
            public string File;
            private string openExtension, saveExtension;

            public string Prefix() { return null; }
            public void SetPrefix(string prefix) { }
            public string Suffix() { return openExtension; }
            public void SetSuffix(string suffix) { openExtension = suffix; }
            public string Separator() { return null; }
            public void SetSeparator(string separator) { }
            public bool TryParse(ref string value) { value = File + openExtension; return true; }
            public string Key() { return null; }
            public void SetKey(string key) { }
            public string Value() { return saveExtension; }
            public void SetValue(string value) { saveExtension = value; }
            public string Default() { return null; }
            public void SetDefault(string value) { }
            public int Timeout() { return 1; }
            public void SetTimeout(int timeout) { }
            public bool TryGetValue(ref string value) { value = File + saveExtension; return true; }
        }

        // Stands for the window thread: what workers post back runs here, in order, while the test waits.
        private sealed class WindowThread : SynchronizationContext
        {
            private readonly BlockingCollection<Action> posted = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback callback, object state) { posted.Add(() => callback(state)); }

            public void RunUntil(Func<bool> done)
            {
                while (!done())
                {
                    Action action;
                    Assert.True(posted.TryTake(out action, 30000), "nothing posted back");
                    action();
                }
            }
        }

        private readonly Dialogs dialogs = new Dialogs();

        private readonly ServiceContainer container = StartTests.Registered();

        private readonly IWorkspace workspace;

        // What the explorer tree is told was added.
        private readonly List<IItem> added = new List<IItem>();

        public DatabaseJobsTests()
        {
            container.AddInstance<IErrorLogger>(dialogs);
            container.AddInstance<IMessageBox>(dialogs);
            // The workspace is not loaded: building its options stops at a hidden string
            // (ApplicationOptions makes InitialFolderOptions).
            workspace = container.Get<IWorkspace>();
            container.Get<IItemList>().AddAddedHandler(change => added.Add(change.Target));
        }

        // A connected server (named as the database) holding a new database of that name.
        private static DatabaseNode Open(string name)
        {
            var properties = new ServerProperties();
            properties.ProfileName = name;
            properties.Settings.Host.Port = Port;
            var server = new ServerNode(properties, true, false, false, true, false);
            ServerJobsTests.Load(server);
            server.RemoveDatabase(name);
            var database = (DatabaseNode)server.AddDatabase(name);
            ServerJobsTests.Load(database);
            return database;
        }

        internal static void RunPosted(Action start, Func<bool> done)
        {
            var window = new WindowThread();
            StartTests.RunWith(window, () =>
            {
                start();
                window.RunUntil(done);
            });
        }

        // Copy database: copydb (on admin) copies the source's collections into the new name on the
        // same server, and the copy is added to the server's tree.
        [Fact]
        public void CopyDatabaseOnTheSameServer()
        {
            var database = Open("ralvitest_copydb");
            database.Server.RemoveDatabase("ralvitest_copydb2");
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            orders.Insert(new BsonDocument { { "_id", 1 }, { "total", 5 } });
            orders.Insert(new BsonDocument { { "_id", 2 }, { "total", 7 } });

            // The workspace lists servers as RegisterServer adds them from the options (not loadable
            // here); the connected server is put in that list the same way.
            var servers = (ItemCollection2<IServer>)typeof(ConnectionTreeManager).GetField("servers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(workspace);
            servers.Add(database.Server);
            var model = new CopyDatabaseModel(workspace, dialogs);
            model.Attach(database);
            Assert.False(model.Verify());
            model.SetPath("ralvitest_copydb2");
            model.Execute();
            Assert.Equal(2, ServerJobsTests.Check("ralvitest_copydb2").GetCollection<BsonDocument>("orders").CountDocuments(new BsonDocument()));
            Assert.Contains(database.Server.Databases.FindByName("ralvitest_copydb2"), added);
            database.Server.RemoveDatabase("ralvitest_copydb2");
            database.Server.RemoveDatabase("ralvitest_copydb");
        }

        // Duplicate collection: the server copies the collection under a new unique name (eval of
        // copyTo), the count is reported and the copy joins the database's tree.
        [Fact]
        public void DuplicateCollection()
        {
            var database = Open("ralvitest_duplicate");
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            orders.Insert(new BsonDocument { { "_id", 1 }, { "total", 5 } });
            orders.Insert(new BsonDocument { { "_id", 2 }, { "total", 7 } });

            var command = container.Get<IInitializableCommand>();
            command.Register(orders);
            string target = command.Value;
            Assert.NotEqual("orders", target);
            ((CommandBase)command).Execute();
            Assert.Contains("2 documents has been copied", Assert.Single(dialogs.Messages));
            Assert.Equal(2, ServerJobsTests.Check("ralvitest_duplicate").GetCollection<BsonDocument>(target).CountDocuments(new BsonDocument()));
            Assert.Contains(database.Collections.FindByName(target), added);
        }

        // Map-reduce editor: the map, reduce and query scripts run on the server; inline results go
        // to the results grid, a Replace output goes into the named collection. Save writes the
        // scripts and options to the edition's map-reduce file (XML), and a new editor loads them.
        [Fact]
        public void MapReduceInlineAndIntoACollection()
        {
            var database = Open("ralvitest_mapreduce");
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            orders.Insert(new BsonDocument { { "customer", "ann" }, { "total", 5 } });
            orders.Insert(new BsonDocument { { "customer", "ann" }, { "total", 7 } });
            orders.Insert(new BsonDocument { { "customer", "bob" }, { "total", 1 } });
            var files = new FileDialogs { File = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ralvitest_mapreduce") };
            System.IO.File.Delete(files.File + ".mrfxml");
            container.AddInstance<IAffixSettings>(files);
            container.AddInstance<IKeyValueSetting>(files);

            var editor = (MapReduceEditorPresenter)container.Get<ITableView>();
            editor.Load(database, 1, "orders");
            editor.MapScript().SetCurrent("function () { emit(this.customer, this.total); }");
            editor.QueryScript().SetCurrent("{ total: { $gt: 1 } }");
            bool done = false;
            editor.AddStateChanged(e => done |= e.Kind() != ScriptResultKind.Collection);
            RunPosted(() => editor.ExecuteCommand().Reset(), () => done);
            Assert.StartsWith("Map-reduce completed", editor.ResultText());
            var result = Assert.Single(editor.Results().Documents());
            Assert.Equal("ann", result["_id"].AsString);
            Assert.Equal(12, result["value"].ToInt32());

            editor.Output().SetCurrent("Replace");
            editor.OutputCollectionName().SetCurrent("totals");
            done = false;
            RunPosted(() => editor.ExecuteCommand().Reset(), () => done);
            Assert.StartsWith("Map-reduce completed", editor.ResultText());
            var stored = ServerJobsTests.Check("ralvitest_mapreduce").GetCollection<BsonDocument>("totals").Find(new BsonDocument()).Single();
            Assert.Equal(12, stored["value"].ToInt32());

            editor.UseLimit().SetCurrent(true);
            editor.Limit().SetCurrent(50);
            editor.Save();
            var xml = System.Xml.Linq.XDocument.Load(files.File + ".mrfxml").Root;
            Assert.Equal("ROOT", xml.Name.LocalName);
            Assert.Equal("{ total: { $gt: 1 } }", xml.Element("query").Value);

            var loaded = (MapReduceEditorPresenter)container.Get<ITableView>();
            loaded.Load();
            Assert.Equal("function () { emit(this.customer, this.total); }", loaded.MapScript().Current());
            Assert.Equal("{ total: { $gt: 1 } }", loaded.QueryScript().Current());
            Assert.True(loaded.UseLimit().Current());
            Assert.Equal(50, loaded.Limit().Current());
            Assert.Equal("Replace", loaded.Output().Current());
            Assert.Equal("totals", loaded.OutputCollectionName().Current());
            Assert.Equal("ralvitest_mapreduce", loaded.DatabaseName().Current());
            Assert.Equal(files.File + ".mrfxml", loaded.GetScriptFile());
        }

        // Import file: a CSV file's lines become documents of the imported fields, typed as the
        // field mapping says, written into a new collection.
        [Fact]
        public void ImportCsvFileIntoNewCollection()
        {
            var database = Open("ralvitest_import");
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "customer,total,note\nann,5,\"x, y\"\nbob,7,\n");

            var import = (ImportFilePresenter)container.Get<IGridView>();
            import.Bind(database, null);
            var errors = new List<string>();
            bool finished = false;
            import.Toggled(errors.Add);
            import.Dropped((text, highlighted) => finished |= text.StartsWith("Import finished"));
            import.Orientation(StorageKind.UM);
            import.Headers().SetCurrent(file);
            import.Bottom().Reset();
            import.Bottom().Reset();
            Assert.Equal(new[] { "customer", "total", "note" }, import.Columns().Select(f => f.FieldName).ToArray());
            import.SetColumn(1, new FieldDefinition("total", BsonDataTypeNames.DataTypeToString(BsonDataType.Int32), true));
            import.Bottom().Reset();
            import.Margin().SetCurrent("orders");
            RunPosted(() => import.Left().Reset(), () => finished);
            Assert.Empty(errors);

            var stored = ServerJobsTests.Check("ralvitest_import").GetCollection<BsonDocument>("orders").Find(new BsonDocument()).ToList();
            Assert.Equal(new[] { "ann", "bob" }, stored.Select(d => d["customer"].AsString).ToArray());
            Assert.Equal(5, stored[0]["total"].AsInt32);
            Assert.Equal("x, y", stored[0]["note"].AsString);
            Assert.False(stored[1].Contains("note"));
            Assert.Contains(database.Collections.FindByName("orders"), added);
        }
    }
}
