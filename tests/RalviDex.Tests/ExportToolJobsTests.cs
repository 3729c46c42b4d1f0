using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MongoDB.Bson;
using OfficeOpenXml;
using Xunit;

namespace RalviDex.Tests
{
    // Export to XML and Excel; the mongodump and mongorestore windows' models. Runs against the
    // server on localhost:27017.
    public class ExportToolJobsTests
    {
        // The tool folder is kept in the workspace options, which cannot be built (ApplicationOptions
        // makes InitialFolderOptions, which stops at a hidden string): these models take it from the
        // test; all else is the program's.
        private sealed class Dump : MongoDumpPresenter
        {
            private readonly string folder;

            public Dump(IWorkspace workspace, DatabaseJobsTests.Dialogs dialogs, string folder) : base(workspace, dialogs, dialogs) { this.folder = folder; }

            protected override string GetToolDirectory() { return folder; }
        }

        private sealed class Restore : MongoRestorePresenter
        {
            private readonly string folder;

            public Restore(IWorkspace workspace, DatabaseJobsTests.Dialogs dialogs, string folder) : base(workspace, dialogs, dialogs) { this.folder = folder; }

            protected override string GetToolDirectory() { return folder; }
        }

        private readonly DatabaseJobsTests.Dialogs dialogs = new DatabaseJobsTests.Dialogs();

        private readonly IWorkspace workspace;

        // In place of the tool: reports a 3.4 version, prints each argument on a line of its own and
        // a line on standard error.
        private readonly string tools = Path.Combine(Path.GetTempPath(), "ralvitest_tools " + System.Guid.NewGuid().ToString("N"));

        public ExportToolJobsTests()
        {
            var container = StartTests.Registered();
            workspace = container.Get<IWorkspace>();
            Directory.CreateDirectory(tools);
            foreach (string name in new[] { "mongodump.exe", "mongorestore.exe" })
            {
                string path = Path.Combine(tools, name);
                File.WriteAllText(path, "#!/bin/sh\nif [ \"$1\" = --version ]; then echo \"version r3.4.24\"; exit 0; fi\nfor a in \"$@\"; do echo \"$a\"; done\necho finished >&2\n");
                System.Diagnostics.Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            }
        }

        private static IMongoStore Orders(string database)
        {
            var orders = ServerJobsTests.OpenDatabase(database).OpenCollection(new CollectionInfo("orders"));
            orders.Insert(new BsonDocument { { "_id", 1 }, { "customer", new BsonDocument("name", "Ann") }, { "total", 5 } });
            orders.Insert(new BsonDocument { { "_id", 2 }, { "total", 7.5 } });
            return orders;
        }

        // Export to XML: one <document> element per document under a <documents> root, a
        // sub-document as nested elements, numbers as XML values.
        [Fact]
        public void ExportCollectionToXml()
        {
            var orders = Orders("ralvitest_exportxml");
            string file = Path.GetTempFileName();
            var exporter = new BsonXmlExporter(file);
            exporter.SetOverwriteExisting(true);
            exporter.Export(orders.Collection().FindAll());

            var documents = XDocument.Load(file).Root;
            Assert.Equal("documents", documents.Name.LocalName);
            var rows = documents.Elements("document").ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal("Ann", rows[0].Element("customer").Element("name").Value);
            Assert.Equal("5", rows[0].Element("total").Value);
            Assert.Equal("7.5", rows[1].Element("total").Value);
            Assert.Null(rows[1].Element("customer"));
        }

        // Export to Excel: a header row of the chosen fields, then a row per document; a dotted name
        // reaches into a sub-document and a missing field leaves its cell empty.
        [Fact]
        public void ExportCollectionToExcel()
        {
            var orders = Orders("ralvitest_exportxlsx");
            string file = Path.Combine(Path.GetTempPath(), "ralvitest_" + System.Guid.NewGuid().ToString("N") + ".xlsx");
            var exporter = new ExcelExporter(file);
            exporter.SetOverwriteFile(true);
            exporter.SetWorksheetName("orders");
            exporter.SetColumnNames(new[] { "_id", "customer.name", "total" });
            exporter.Export(orders.Collection().FindAll());

            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                var sheet = package.Workbook.Worksheets["orders"];
                string[] Row(int row) => Enumerable.Range(1, 3).Select(column => sheet.Cells[row, column].Text).ToArray();
                Assert.Equal(new[] { "_id", "customer.name", "total" }, Row(1));
                Assert.Equal(new[] { "1", "Ann", "5" }, Row(2));
                Assert.Equal(new[] { "2", "", "7.5" }, Row(3));
                Assert.Equal(3, sheet.Dimension.End.Row);
            }
        }

        // mongodump: the model asks the tool for its version (run through the process runner), shows
        // the options that version has, and builds one command line per selected collection (the Log
        // button writes them out). Paths are quoted, a trailing separator is taken off.
        [Fact]
        public void MongodumpCommandLinePerCollection()
        {
            var dump = new Dump(workspace, dialogs, tools);
            dump.SetConfiguration(ServerJobsTests.OpenDatabase("ralvitest_dumptool"));
            Assert.True(dump.Flag5().IsLoaded());
            Assert.False(dump.SecondField().IsLoaded());
            dump.SetTitleText("orders");
            dump.SetTitleText("customers");
            string folder = Path.Combine(tools, "dump out");
            dump.MainField().SetCurrent(folder + "/");
            dump.Flag5().SetCurrent(true);
            var lines = new List<string>();
            dump.AddOutputReceived(lines.Add);
            dump.GetLogButton().Reset();

            string start = Path.Combine(tools, "mongodump.exe") + "  --host localhost --port 27017 --db \"ralvitest_dumptool\" --collection ";
            string end = " --out \"" + folder + "\" --gzip --numParallelCollections=4" + System.Environment.NewLine;
            Assert.Equal(new[] { start + "\"orders\"" + end, start + "\"customers\"" + end }, lines);
        }

        // mongorestore: the start button runs the tool through the process runner in the background
        // with the arguments the model builds; the tool's output lines and error lines are handed on
        // to the window, and the run ends.
        [Fact]
        public void MongorestoreRunsTheToolAndHandsOnItsOutput()
        {
            var restore = new Restore(workspace, dialogs, tools);
            restore.SetConfiguration(ServerJobsTests.OpenDatabase("ralvitest_restoretool"));
            string dump = Path.Combine(tools, "dump out", "ralvitest_dumptool");
            restore.SourceDatabase().SetCurrent(dump);
            restore.SourceCollection().SetCurrent("ralvitest_restoretool");
            restore.CopyRoles().SetCurrent(true);
            restore.UseBatch().SetCurrent(true);
            var output = new List<string>();
            var messages = new List<string>();
            bool finished = false;
            restore.AddOutputReceived(output.Add);
            restore.AddMessageReceived(messages.Add);
            restore.AddRunFinished(() => finished = true);
            DatabaseJobsTests.RunPosted(() => restore.GetStartButton().Reset(), () => finished);

            Assert.Empty(dialogs.Messages);
            Assert.Equal(new[] { "--host", "localhost", "--port", "27017", "--db", "ralvitest_restoretool", "--drop", "--numParallelCollections=4", "--numInsertionWorkersPerCollection=1", "--gzip", dump },
                output.Select(line => line.TrimEnd()).ToArray());
            Assert.Equal(new[] { "finished" }, messages.Select(line => line.TrimEnd()).ToArray());
            Assert.False(restore.GetIsRunning());
        }
    }
}
