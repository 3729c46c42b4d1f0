using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using RalviDex.Class;
using Xunit;

// Mono loads the program's types unsafely when test classes run side by side (type-load errors,
// crashes), so the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalviDex.Tests
{
    // Runs against the server on localhost:27017 (the stand-in that .ci/run starts).
    public class ServerJobsTests
    {
        // A tree node loads as the connect command drives it: Connect and Refresh, then LoadChildren.
        internal static void Load(IPaintHandler node)
        {
            IMessageRouter loader = node.CreateLoader();
            loader.Connect();
            loader.Refresh();
            node.LoadChildren(loader);
        }

        // The refresh command reloads a node's children in place; the changes it made are returned.
        internal static System.Collections.Generic.List<ItemSetting> Refresh(IPaintSource node)
        {
            IEventNotifier query = node.CreateQuery();
            query.LoadAll();
            return node.QueryChildren(query).ToList();
        }

        // Starts a stand-in server of its own (stubs/mongod) on the port and waits until it listens.
        internal static System.Diagnostics.Process StartStandIn(int port, string options)
        {
            string root = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/mongod/server.js"));
            var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("node", "\"" + root + "\" --port " + port + " " + options) { UseShellExecute = false });
            for (int i = 0; i < 50; i++)
            {
                try { new System.Net.Sockets.TcpClient("localhost", port).Close(); break; }
                catch (System.Net.Sockets.SocketException) { System.Threading.Thread.Sleep(100); }
            }
            return process;
        }

        internal static IMongoDatabase Check(string name)
        {
            return new MongoClient("mongodb://localhost:27017").GetDatabase(name);
        }

        private static string[] Collections(string database)
        {
            return Check(database).ListCollectionNames().ToList().ToArray();
        }

        internal static DatabaseNode OpenDatabase(string name)
        {
            var server = new ServerNode(new ServerProperties(), true, false, false, true, false);
            Load(server);
            server.RemoveDatabase(name);
            var database = (DatabaseNode)server.AddDatabase(name);
            Load(database);
            return database;
        }

        [Fact]
        public void ConnectNewDatabaseCreateRenameAndDropCollection()
        {
            var server = new ServerNode(new ServerProperties(), true, false, false, true, false);
            Load(server);
            Assert.True(server.IsConnected);
            server.RemoveDatabase("ralvitest_jobs");

            var database = (DatabaseNode)server.AddDatabase("ralvitest_jobs");
            Load(database);
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            Assert.Contains("orders", Collections("ralvitest_jobs"));

            database.UpdateCollection(orders, "archive", false);
            Assert.Contains("archive", Collections("ralvitest_jobs"));
            Assert.DoesNotContain("orders", Collections("ralvitest_jobs"));

            database.DropCollection(orders);
            Assert.DoesNotContain("archive", Collections("ralvitest_jobs"));
            server.RemoveDatabase("ralvitest_jobs");
            Assert.DoesNotContain("ralvitest_jobs", new MongoClient("mongodb://localhost:27017").ListDatabaseNames().ToList());
        }
    
        // A stored function is saved in system.js under its name; a second one of that name is refused.
        [Fact]
        public void StoredFunctionsAndViews()
        {
            var database = OpenDatabase("ralvitest_objects");
            var function = new ServerFunction("twice");
            function.SetCode("function (x) { return 2 * x; }");
            var node = database.OpenBinding(function);
            var stored = Check("ralvitest_objects").GetCollection<BsonDocument>("system.js").Find(new BsonDocument("_id", "twice")).Single();
            Assert.Equal("function (x) { return 2 * x; }", stored["value"].AsBsonJavaScript.Code);
            Assert.Throws<FunctionExistsException>(() => database.OpenBinding(new ServerFunction("twice")));
            database.CloseBinding(node);
            Assert.Equal(0, Check("ralvitest_objects").GetCollection<BsonDocument>("system.js").CountDocuments(new BsonDocument()));

            database.OpenCollection(new CollectionInfo("orders"));
            var view = new ViewProperties("bigOrders");
            view.ViewOn = "orders";
            view.Pipeline = new BsonArray { new BsonDocument("$match", new BsonDocument("total", new BsonDocument("$gt", 100))) };
            view.Collation.SetLocale("fr");
            view.Collation.SetNormalization(true);
            var viewNode = database.OpenDatabase(view);
            var info = Check("ralvitest_objects").ListCollections(new ListCollectionsOptions { Filter = new BsonDocument("name", "bigOrders") }).Single();
            Assert.Equal("orders", info["options"]["viewOn"].AsString);
            // The collation's normalization switch goes out with the view's create command.
            Assert.True(info["options"]["collation"]["normalization"].AsBoolean);
            database.CloseDatabase(viewNode);
            Assert.DoesNotContain("bigOrders", Collections("ralvitest_objects"));
        }
    
        // Documents are edited through the collection node; removing an array item takes out that
        // item only, even where an equal value stands elsewhere in the array.
        [Fact]
        public void NewEditAndDeleteDocuments()
        {
            var database = OpenDatabase("ralvitest_documents");
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            var stored = Check("ralvitest_documents").GetCollection<BsonDocument>("orders");
            orders.Insert(new BsonDocument { { "_id", 1 }, { "tags", new BsonArray { "a", "b", "a" } } });
            orders.Save(new BsonDocument { { "_id", 1 }, { "tags", new BsonArray { "a", "b", "a" } }, { "total", 5 } });
            Assert.Equal(5, stored.Find(new BsonDocument()).Single()["total"].AsInt32);

            orders.Increment(1, "tags.2", true);
            Assert.Equal(new BsonArray { "a", "b" }, stored.Find(new BsonDocument()).Single()["tags"]);
            orders.Increment(1, "total", false);
            Assert.False(stored.Find(new BsonDocument()).Single().Contains("total"));
            Assert.Throws<CommandFailedException>(() => orders.Increment(1, "tags", true));

            orders.Delete(1);
            Assert.Equal(0, stored.CountDocuments(new BsonDocument()));
        }

        // The documents grid's presenter as the collection's edit service reports to it (the
        // presenter itself stops at the options' hidden strings): the background edits' reports.
        private sealed class GridReports : ICursorReader
        {
            public readonly System.Collections.Generic.List<string> Reports = new System.Collections.Generic.List<string>();

            public void SetCount(int count, string name) { }

            public void SetFlags(int count, string name, bool first, bool second) { Reports.Add(name); }

            public string Release() { return "{}"; }
        }

        // The documents view as the program builds and binds it (the container's DataEditorControl,
        // its presenter and model, the collection's edit service) asks each edit with the dialog
        // the start registers, answered here as a user would: new document (add and continue, then
        // OK), edit document, new element (all documents), remove element (all documents); the
        // reports of the work on all documents are posted back to the window thread.
        [Fact]
        public void DocumentsViewEditsThroughItsDialogs()
        {
            var orders = OpenDatabase("ralvitest_docview").OpenCollection(new CollectionInfo("orders"));
            var stored = Check("ralvitest_docview").GetCollection<BsonDocument>("orders");
            orders.Insert(new BsonDocument { { "_id", 1 }, { "total", 5 } });
            var container = StartTests.Registered();
            var window = new System.Windows.Forms.Form();
            container.AddInstance<System.Windows.Forms.Form>(window);
            var view = container.Get<DataEditorControl>();
            var model = container.Get<IQueryExecutor>();
            container.Get<IBinder>().Bind(model, view);
            var grid = new GridReports();
            model.SetUpdater(new FieldEditService(grid, orders));
            view.Parent = window;
            window.Show();
            model.SetDocuments(stored.Find(new BsonDocument()).ToList());
            model.SetStatus(string.Empty, null);
            var tree = (System.Windows.Forms.TreeView)((System.Windows.Forms.TabControl)view.Controls[0]).TabPages[0].Controls[0];
            void Click(string item) => tree.ContextMenuStrip.Items.OfType<System.Windows.Forms.ToolStripMenuItem>().Single(i => i.Text == item).PerformClick();

            Answer<NewDocumentForm>(dialog =>
            {
                ((System.Windows.Forms.TabControl)Editor(dialog, "tcDocument")).SelectedIndex = 1;
                var json = (ScriptEditorControl)Editor(dialog, "edJson");
                json.SetEditorText("{ \"_id\" : 2, \"total\" : 7 }");
                Press(dialog, "bAddAndContinue");
                json.SetEditorText("{ \"_id\" : 3 }");
                Press(dialog, "bOk");
            });
            Click("Add document...");
            Assert.Equal(new BsonValue[] { 1, 2, 3 }, stored.Find(new BsonDocument()).ToList().Select(d => d["_id"]).ToArray());
            Assert.Equal(3, tree.Nodes.Count);

            tree.SelectedNode = tree.Nodes[1];
            Answer<EditDocumentForm>(dialog =>
            {
                ((ScriptEditorControl)Editor(dialog, "edJson")).SetEditorText("{ \"_id\" : 2, \"total\" : 8 }");
                Press(dialog, "bOk");
            });
            Click("Edit document...");
            Assert.Equal(8, stored.Find(new BsonDocument("_id", 2)).Single()["total"].AsInt32);

            tree.SelectedNode = tree.Nodes[1];
            DatabaseJobsTests.RunPosted(() =>
            {
                Answer<NewElementForm>(dialog =>
                {
                    dialog.SetTitle("note");
                    dialog.Attach(new BsonString("rush"));
                    dialog.SetAlignment(RemoveMode.rmAll);
                    Press(dialog, "bOk");
                });
                Click("Add field...");
            }, () => grid.Reports.Count == 1);
            Assert.Equal("3 'note' fields added. Reload data to see changes.", grid.Reports.Single());
            Assert.All(stored.Find(new BsonDocument()).ToList(), d => Assert.Equal("rush", d["note"].AsString));

            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text.StartsWith("total"));
            DatabaseJobsTests.RunPosted(() =>
            {
                Answer<RemoveElementForm>(dialog =>
                {
                    dialog.SelectedMode = RemoveMode.rmAll;
                    Press(dialog, "bOk");
                });
                Click("Remove field...");
            }, () => grid.Reports.Count == 2);
            Assert.Equal("3 'total' fields removed. Reload data to see changes.", grid.Reports[1]);
            Assert.Equal(0, stored.CountDocuments(new BsonDocument("total", new BsonDocument("$exists", true))));
            window.Close();
        }
    
        // An index is written with the options its model holds and read back into the same model.
        [Fact]
        public void CreateListAndDropIndex()
        {
            var database = OpenDatabase("ralvitest_indexes");
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            var index = new IndexModel();
            index.SetName("customer_total");
            index.Keys().Add(new BsonElementEntry(new BsonElement("customer", 1)));
            index.Keys().Add(new BsonElementEntry(new BsonElement("total", -1)));
            index.SetSparse(true);
            orders.Find(index);

            var stored = Check("ralvitest_indexes").GetCollection<BsonDocument>("orders").Indexes.List().ToList()
                .Single(i => i["name"] == "customer_total");
            Assert.Equal(new BsonDocument { { "customer", 1 }, { "total", -1 } }, stored["key"]);
            Assert.True(stored["unique"].ToBoolean());
            var read = orders.Results().Select(n => n.GetProperties()).Single(i => i.Name() == "customer_total");
            Assert.True(read.Sparse());
            Assert.Equal(new[] { "customer", "total" }, read.Keys().Select(k => k.GetName()).ToArray());

            // A 2d index as servers before 3.0 list it in system.indexes, its geo options stored as
            // whole numbers, is listed with them.
            Check("ralvitest_indexes").GetCollection<BsonDocument>("system.indexes").InsertOne(new BsonDocument { { "ns", "ralvitest_indexes.orders" }, { "name", "place_2d" }, { "v", 1 }, { "key", new BsonDocument("place", "2d") }, { "bits", 26 }, { "min", -180 }, { "max", 180 } });
            var geo = orders.Results().Select(n => n.GetProperties()).Single(i => i.Name() == "place_2d").GeoOptions();
            Assert.Equal(new[] { 26.0, -180.0, 180.0 }, new[] { geo.Bits(), geo.Min(), geo.Max() });

            orders.Drop("customer_total");
            Assert.DoesNotContain("customer_total", Check("ralvitest_indexes").GetCollection<BsonDocument>("orders").Indexes.List().ToList().Select(i => i["name"].AsString));
        }
    
        // A user (the role-list kind that servers since 2.6 hold) is made with createUser and its
        // roles, and dropped with dropUser.
        [Fact]
        public void NewEditAndDeleteUser()
        {
            IMongoRepository database = OpenDatabase("ralvitest_users");
            var user = new RoleListUser("reporter", false);
            user.SetPassword("secret");
            user.SetRoles(new System.Collections.Generic.List<DatabaseRole> { new DatabaseRole("ralvitest_users", "read") });
            var node = database.OpenIndex(user);
            var info = Check("ralvitest_users").RunCommand<BsonDocument>(new BsonDocument("usersInfo", "reporter"))["users"].AsBsonArray;
            Assert.Equal("read", info.Single()["roles"][0]["role"].AsString);

            var edited = (RoleListUser)user.Clone();
            edited.SetRoles(new System.Collections.Generic.List<DatabaseRole> { new DatabaseRole("ralvitest_users", "readWrite") });
            database.RebuildIndex(node, edited);
            info = Check("ralvitest_users").RunCommand<BsonDocument>(new BsonDocument("usersInfo", "reporter"))["users"].AsBsonArray;
            Assert.Equal("readWrite", info.Single()["roles"][0]["role"].AsString);

            database.CloseIndex(node);
            info = Check("ralvitest_users").RunCommand<BsonDocument>(new BsonDocument("usersInfo", "reporter"))["users"].AsBsonArray;
            Assert.Empty(info);
        }
    
        // The export window's stored settings (DataExporter keeps them in the options, which stop
        // at a hidden string): the personal folder, the first UUID and date-time formats.
        private sealed class ExportSettings : ITextSource
        {
            public void SetValue(string value) { }

            public string Value() { return System.IO.Path.GetTempPath(); }

            public AuthenticationMode AuthMode() { return AuthenticationMode.Unspecified; }

            public DateTimeFormat DateFormat() { return default(DateTimeFormat); }

            public bool HasSsl() { return true; }

            public bool HasAuthentication() { return true; }

            public bool HasCompression() { return true; }

            public bool IsReadOnly() { return true; }
        }

        // Export writes a collection's documents to JSON (one per line; the export window's model with
        // its default encoding) and to CSV (the chosen fields, a dotted name reaching into a
        // sub-document, a missing field leaving its column empty).
        [Fact]
        public void ExportCollectionToJsonAndCsv()
        {
            var database = OpenDatabase("ralvitest_export");
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            orders.Insert(new BsonDocument { { "_id", 1 }, { "customer", new BsonDocument("name", "Ann") }, { "total", 5 } });
            orders.Insert(new BsonDocument { { "_id", 2 }, { "total", 7 } });
            string csv = System.IO.Path.GetTempFileName();

            var container = StartTests.Registered();
            var dialogs = new DatabaseJobsTests.Dialogs();
            var edition = container.Get<IAppConsts>();
            container.AddInstance(new AppLicense(edition.ProductId(), System.DateTime.Now, edition.TrialPeriod(), edition.LicenseFlags()));
            container.AddInstance<IMessageBox>(dialogs);
            container.AddInstance<ITextSource>(new ExportSettings());
            var wizard = (ExportDataModel)container.Get<IGridControl>();
            var finished = new System.Threading.ManualResetEventSlim();
            wizard.AddSorted(kind => { if (kind == EventKind2.ExportFinished) finished.Set(); });
            wizard.Bind(new CommandRequest(orders), "ralvitest_export_" + System.Guid.NewGuid().ToString("N"));
            wizard.Sorter().SetCurrent(false);
            wizard.Header().Reset();
            // No window thread: the export worker reports back on a pool thread while the test waits.
            StartTests.RunWith(null, wizard.Column().Reset);
            Assert.True(finished.Wait(30000));
            Assert.Empty(dialogs.Messages);
            var lines = System.IO.File.ReadAllLines(wizard.Editor().Current());
            Assert.Equal(2, lines.Length);
            Assert.Equal("Ann", BsonDocument.Parse(lines[0])["customer"]["name"].AsString);

            // Back, "wrap in array" on, export again over the file: one JSON array of the documents.
            finished.Reset();
            wizard.Footer().Reset();
            wizard.Style().SetCurrent(true);
            StartTests.RunWith(null, wizard.Column().Reset);
            Assert.True(finished.Wait(30000));
            Assert.Equal(2, ((object[])new System.Web.Script.Serialization.JavaScriptSerializer().DeserializeObject(System.IO.File.ReadAllText(wizard.Editor().Current()))).Length);

            var csvWriter = new CsvWriter(csv);
            csvWriter.SetOverwriteExisting(true);
            csvWriter.SetWriteHeader(true);
            csvWriter.SetFields(new[] { "_id", "customer.name", "total" });
            csvWriter.Export(orders.Collection().FindAll());
            Assert.Equal(new[] { "_id,customer.name,total", "1,\"Ann\",5", "2,,7" }, System.IO.File.ReadAllLines(csv));

            // A standard UUID (binary subtype 4) is written as the GUID it holds.
            var key = System.Guid.NewGuid();
            orders.Insert(new BsonDocument { { "_id", 3 }, { "key", new BsonBinaryData(key, GuidRepresentation.Standard) } });
            csvWriter.SetFields(new[] { "key" });
            csvWriter.Export(orders.Collection().FindAll());
            Assert.Equal(new[] { "key", key.ToString() }, System.IO.File.ReadAllLines(csv));
        }
    
        // The GridFS file manager (as the container builds it) uploads through the add-files dialog:
        // two chosen files, stored by name; then a directory's files by mask, stored with their paths.
        // The new files are listed and the last one selected; one is downloaded and deleted.
        [Fact]
        public void GridFsUploadDownloadAndDelete()
        {
            IMongoRepository database = OpenDatabase("ralvitest_gridfs");
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ralvitest_gridfs_" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string report = System.IO.Path.Combine(folder, "report.txt");
            string notes = System.IO.Path.Combine(folder, "notes.txt");
            string log = System.IO.Path.Combine(folder, "run.log");
            System.IO.File.WriteAllText(report, "report body");
            System.IO.File.WriteAllText(notes, "notes body");
            System.IO.File.WriteAllText(log, "log body");

            var container = StartTests.Registered();
            container.AddInstance<IErrorLogger>(new DatabaseJobsTests.Dialogs());
            var manager = container.Get<IFileEntry>();
            manager.Load(database, "fs");
            var listed = new System.Collections.Generic.List<string>();
            manager.AddStatusChanged(args => { if (args.Status() == StatusCode.Running) listed.AddRange(args.Entries().Cast<StoredFileEntry>().Select(entry => entry.FileName())); });

            AnswerAddFiles(form => Editor(form, "edFile").Text = report + ";" + notes);
            manager.Upload();
            Assert.Equal(new[] { "report.txt", "notes.txt" }, listed);
            AnswerAddFiles(form =>
            {
                ((DevExpress.XtraEditors.CheckEdit)Editor(form, "ceSelectDir")).Checked = true;
                Editor(form, "edDir").Text = folder;
                Editor(form, "edMask").Text = "*.log";
                ((DevExpress.XtraEditors.CheckEdit)Editor(form, "edUseFilenames")).Checked = false;
            });
            manager.Upload();
            Assert.Equal(new[] { "report.txt", "notes.txt", log }, listed);

            var files = Check("ralvitest_gridfs").GetCollection<BsonDocument>("fs.files").Find(new BsonDocument()).ToList();
            Assert.Equal(new[] { "report.txt", "notes.txt", log }, files.Select(file => file["filename"].AsString));
            Assert.Equal(files[2]["_id"].ToString(), manager.GetSelectedFile());
            var id = (BsonObjectId)files[0]["_id"];
            var copy = new System.IO.MemoryStream();
            database.SetFileField("fs", id, copy);
            Assert.Equal("report body", System.Text.Encoding.UTF8.GetString(copy.ToArray()));
            database.SetField("fs", id);
            Assert.Null(database.FindById("fs.files", id));
        }
    
        // Answers the next add-files dialog: fills it, then presses OK.
        private static void AnswerAddFiles(System.Action<AddFilesForm> fill)
        {
            Answer<AddFilesForm>(form =>
            {
                fill(form);
                Press(form, "bOk");
            });
        }

        // Answers the next dialog from its window thread (a dialog still open at the next tick is
        // closed, so the test fails instead of waiting; a dialog of another kind fails the cast).
        // Under Mono the dialog's controls put a WindowsFormsSynchronizationContext on the thread as
        // they are made; the answer runs under the context the dialog was asked under, so the work
        // it starts reports there.
        private static void Answer<T>(System.Action<T> answer) where T : System.Windows.Forms.Form
        {
            var context = System.Threading.SynchronizationContext.Current;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            System.Windows.Forms.Form answered = null;
            timer.Tick += (sender, e) =>
            {
                var form = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Modal);
                if (answered != null)
                {
                    timer.Dispose();
                    if (form == answered)
                        form.Close();
                }
                else if (form != null)
                {
                    answered = form;
                    System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                    answer((T)form);
                }
            };
            timer.Start();
        }

        private static void Press(System.Windows.Forms.Form form, string button)
        {
            ((DevExpress.XtraEditors.SimpleButton)Editor(form, button)).PerformClick();
        }
    
        private static System.Windows.Forms.Control Editor(System.Windows.Forms.Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }
    
        // Replica set members: the tree loads the set's members, and adding or removing one sends
        // the whole new configuration with a higher version. A replica-set stand-in is started on
        // port 27018 for this test.
        [Fact]
        public void ReplicaSetMembersAddAndRemove()
        {
            using (var process = StartStandIn(27018, "--replSet rs0"))
            {
                try
                {
                    var admin = new MongoClient("mongodb://localhost:27018/?connect=direct").GetDatabase("admin");
                    var properties = new ServerProperties();
                    properties.Settings.Host.Port = 27018;
                    var server = new ServerNode(properties, true, false, true, true, false);
                    Load(server);
                    var member = Assert.Single(server.Collections).GetMember();

                    var added = new ReplicaMember("localhost", 27019);
                    added.SetId(1);
                    var node = server.AddCollection(added);
                    var config = admin.RunCommand<BsonDocument>(new BsonDocument("replSetGetConfig", 1))["config"];
                    Assert.Equal(new BsonArray { member.GetName(), "localhost:27019" }, new BsonArray(config["members"].AsBsonArray.Select(m => m["host"])));
                    Assert.Equal(2, config["version"].ToInt32());

                    server.RemoveCollection(node);
                    config = admin.RunCommand<BsonDocument>(new BsonDocument("replSetGetConfig", 1))["config"];
                    Assert.Single(config["members"].AsBsonArray);
                }
                finally
                {
                    process.Kill();
                }
            }
        }
    
        private sealed class ErrorMessages : IErrorLogger2
        {
            public readonly System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();

            public void ShowError(System.Exception exception) { Shown.Add(exception.Message); }

            public void ShowError(string message) { Shown.Add(message); }

            public void ShowError(string message, string details) { Shown.Add(message); }

            public bool Confirm(string caption, string message, string details) { return false; }
        }

        // Replica set reconfiguration (the step window's job, 002) runs once at a time: Start
        // pressed again while the run's worker is busy starts no second run, so the first step
        // starts once and the run ends once; once it has ended, Start runs again. No set is opened:
        // the run stops at its first hidden string, and its end, which applies the set's changes,
        // shows an error. What the worker posts back within two seconds is run before the check.
        [Fact]
        public void ReplicaSetReconfigurationStartsOnceWhileRunning()
        {
            var errors = new ErrorMessages();
            var job = new PageSyncJob(StartTests.Registered().Get<IStorageService>(), errors);
            int started = 0;
            job.AddProgressUpdated((title, status, detail) => started += status == "Запущен" ? 1 : 0);
            bool drained = false;
            DatabaseJobsTests.RunPosted(() =>
            {
                job.StartCommand().Reset();
                job.StartCommand().Reset();
                var window = System.Threading.SynchronizationContext.Current;
                System.Threading.Tasks.Task.Delay(2000).ContinueWith(t => window.Post(state => drained = true, null));
            }, () => drained);
            Assert.Equal(1, started);
            Assert.Single(errors.Shown);

            // Once the run has ended, Start runs again.
            DatabaseJobsTests.RunPosted(() => job.StartCommand().Reset(), () => errors.Shown.Count == 2);
            Assert.Equal(2, started);
        }
    
        // The LINQ query job compiles the user's query class against the chosen class library (001's
        // LinqSample) and runs it on the database; documents come back as the result.
        [Fact]
        public void LinqQueryRunsOnTheDatabase()
        {
            var database = OpenDatabase("ralvitest_linq");
            var orders = database.OpenCollection(new CollectionInfo("Orders"));
            orders.Insert(new BsonDocument { { "OrderNo", 7 }, { "ItemsTotal", 12.5 }, { "ShipToCity", "Lyon" } });
            orders.Insert(new BsonDocument { { "OrderNo", 8 }, { "ItemsTotal", 3.0 }, { "ShipToCity", "Nice" } });
            string code = "using System.Collections; using System.Linq; using MongoDB.Driver; using MongoDB.Driver.Linq; using RalviDex.Linq; using LinqSample;\n"
                + "namespace Linq { public class Query { public IEnumerable GetResult(LinqDatabase database) {\n"
                + "return from o in database.GetCollection<Orders>(\"Orders\").AsQueryable() where o.Total > 10 select o; } } }";
            var runner = new DynamicLinqRunner(new[] { typeof(LinqSample.Orders).Assembly.Location }, code, new RalviDex.Linq.LinqDatabase(database));
            var result = runner.ExecuteAsync(System.Threading.CancellationToken.None).Result;
            Assert.Equal(string.Empty, result.ResultText());
            Assert.Equal("Lyon", Assert.Single(result.Documents())["ShipToCity"].AsString);
        }
    
        // Validation: the collection's validator, level and action are sent together with collMod.
        [Fact]
        public void CollectionValidationIsSet()
        {
            var database = OpenDatabase("ralvitest_validation");
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            var validator = new BsonDocument("total", new BsonDocument("$gte", 0));
            database.InsertRecord(orders, validator, CollectionType.Moderate, CollectionLocation.Warn);
            var options = Check("ralvitest_validation").ListCollections(new ListCollectionsOptions { Filter = new BsonDocument("name", "orders") }).Single()["options"];
            Assert.Equal(validator, options["validator"]);
            Assert.Equal("moderate", options["validationLevel"].AsString);
            Assert.Equal("warn", options["validationAction"].AsString);
        }
    }
}
