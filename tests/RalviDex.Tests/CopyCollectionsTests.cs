using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;

namespace RalviDex.Tests
{
    // Runs against the server on localhost:27017 (the stand-in that .ci/run starts).
    public class CopyCollectionsTests
    {
        private const int Port = 27017;

        // Copies the way the copy window does: one CopyJob per collection (its options and
        // indexes), the copier pulling the next job until none is left.
        private static List<LogMessages> Copy(IMongoRepository database, IDatabaseEngine target, bool dropExisting, bool upsert, params string[] names)
        {
            IDatabaseEngine source = database.Server.GetDatabase(database.Title);
            var jobs = new Queue<CopyJob>(names.Select(name => database.Collections.FindByName(name)).Select(store => new CopyJob(store.Options, new IndexLoader(source).GetIndexes(store))));
            var lines = new List<LogMessages>();
            var done = new System.Threading.ManualResetEventSlim();
            var copier = new CollectionCopier(source, target, dropExisting, upsert, 2, true);
            copier.AddMessageHandler(line => { lock (lines) { lines.Add(line); } });
            copier.AddJobRequestHandler((CollectionCopier sender, out CopyJob job) =>
            {
                job = jobs.Count == 0 ? null : jobs.Dequeue();
                if (job == null)
                {
                    done.Set();
                }
            });
            copier.Start(jobs.Dequeue());
            Assert.True(done.Wait(30000));
            return lines;
        }

        // A collection is copied with its capped options, its index and its documents in batches;
        // copied again into the existing collection, documents are replaced by _id.
        [Fact]
        public void CopyCollectionsWithOptionsIndexesAndDocuments()
        {
            var properties = new ServerProperties();
            properties.Settings.Host.Port = Port;
            var server = new ServerNode(properties, true, false, false, true, false);
            ServerJobsTests.Load(server);
            server.RemoveDatabase("ralvitest_copy");
            server.RemoveDatabase("ralvitest_copy2");
            var database = (DatabaseNode)server.AddDatabase("ralvitest_copy");
            ServerJobsTests.Load(database);
            var log = new CollectionInfo("log");
            log.IsSparse = true;
            log.TtlSeconds = 4096;
            database.OpenCollection(log);
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            var index = new IndexModel();
            index.SetName("customer");
            index.Keys().Add(new BsonElementEntry(new BsonElement("customer", 1)));
            index.SetSparse(true);
            orders.Find(index);
            for (int i = 1; i <= 5; i++)
            {
                orders.Insert(new BsonDocument { { "_id", i }, { "customer", "c" + i } });
            }
            IDatabaseEngine target = server.GetDatabase("ralvitest_copy2");

            var lines = Copy(database, target, true, false, "orders", "log");
            Assert.DoesNotContain(lines, line => line.Recursive);
            Assert.Contains(lines, line => line.Name == "'orders': Completed. 5 document(s) have been copied.");
            Assert.Contains(lines, line => line.HasRange && line.Path == "orders" && line.Offset == 5 && line.Length == 5);
            var copy = new MongoClient("mongodb://localhost:" + Port).GetDatabase("ralvitest_copy2");
            Assert.Equal(5, copy.GetCollection<BsonDocument>("orders").CountDocuments(new BsonDocument()));
            var copied = copy.GetCollection<BsonDocument>("orders").Indexes.List().ToList().Single(i => i["name"] == "customer");
            Assert.True(copied["unique"].ToBoolean());
            var options = copy.ListCollections(new ListCollectionsOptions { Filter = new BsonDocument("name", "log") }).Single()["options"];
            Assert.True(options["capped"].ToBoolean());

            orders.Save(new BsonDocument { { "_id", 1 }, { "customer", "changed" } });
            lines = Copy(database, target, false, true, "orders");
            Assert.Contains(lines, line => line.Name == "'orders': Completed. 5 document(s) processed, 0 inserted, 5 updated, 0 failed.");
            Assert.Equal("changed", copy.GetCollection<BsonDocument>("orders").Find(new BsonDocument("_id", 1)).Single()["customer"].AsString);
            server.RemoveDatabase("ralvitest_copy");
            server.RemoveDatabase("ralvitest_copy2");
        }
    }
}
