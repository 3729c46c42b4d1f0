using System;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;

namespace RalviDex.Tests
{
    // GridFS buckets, replica set members and views. Window models are resolved from the container
    // as the start registers them; their error dialog fails the test.
    public class TreeObjectJobsTests
    {
        private readonly ServiceContainer container = StartTests.Registered();

        public TreeObjectJobsTests()
        {
            container.AddInstance<IErrorLogger>(new DatabaseJobsTests.Dialogs());
            // The explorer tree listens to the tree's changes (the main window adds it).
            container.Get<IItemList>().AddAddedHandler(change => { });
        }

        private T Resolve<T>()
        {
            return container.Get<T>();
        }

        private static string[] Collections(string database)
        {
            return ServerJobsTests.Check(database).ListCollectionNames().ToList().OrderBy(n => n).ToArray();
        }

        // New GridFS bucket: the command (named "fs1" first) creates <b>.files and <b>.chunks and adds
        // the bucket to the tree; the delete dialog's model drops both and takes the bucket out.
        [Fact]
        public void NewAndDeleteGridFsBucket()
        {
            IMongoRepository database = ServerJobsTests.OpenDatabase("ralvitest_buckets");
            var create = Resolve<IDispatchRecord>();
            create.Dispatch(database);
            Assert.Equal("fs1", create.Kind());
            create.Kind("photos");
            ((CommandBase)create).Execute();
            Assert.Equal(new[] { "photos.chunks", "photos.files" }, Collections("ralvitest_buckets").Where(n => n.StartsWith("photos")));
            var bucket = database.Sessions.FindByName("photos");

            var delete = Resolve<IRuleSet>();
            delete.Apply(bucket);
            ((CommandBase)delete).Execute();
            Assert.DoesNotContain(Collections("ralvitest_buckets"), n => n.StartsWith("photos"));
            Assert.Null(database.Sessions.FindByName("photos"));
        }

        // Set primary gives a member the highest priority plus one; editing a member replaces it
        // (matched by id) in the whole configuration; both send replSetReconfig with version + 1.
        // The edit window's model (ReplicaMemberViewModel) stops at the options (a hidden string),
        // so the edit goes through the workspace call it makes. A replica-set stand-in runs on 27030.
        [Fact]
        public void ReplicaSetSetPrimaryAndEditMember()
        {
            using (var process = ServerJobsTests.StartStandIn(27030, "--replSet rs0"))
            {
                try
                {
                    var admin = new MongoClient("mongodb://localhost:27030/?connect=direct").GetDatabase("admin");
                    var config = admin.RunCommand<BsonDocument>(new BsonDocument("replSetGetConfig", 1))["config"].AsBsonDocument;
                    config["version"] = 2;
                    config["members"].AsBsonArray.Add(new BsonDocument { { "_id", 1 }, { "host", "localhost:27031" }, { "priority", 2.0 } });
                    admin.RunCommand<BsonDocument>(new BsonDocument("replSetReconfig", config));

                    var properties = new ServerProperties();
                    properties.Settings.Host.Port = 27030;
                    var server = new ServerNode(properties, true, false, true, true, false);
                    ServerJobsTests.Load(server);
                    var primary = Resolve<IPrimerCoat>();
                    primary.Connect(server.Collections.Single(n => n.GetMember().Id() == 0));
                    Assert.Equal("3", primary.Coat().Current());
                    ((CommandBase)primary).Execute();
                    config = admin.RunCommand<BsonDocument>(new BsonDocument("replSetGetConfig", 1))["config"].AsBsonDocument;
                    Assert.Equal(3, config["version"].ToInt32());
                    Assert.Equal(new BsonArray { 3.0, 2.0 }, new BsonArray(config["members"].AsBsonArray.Select(m => m["priority"])));

                    var node = server.Collections.Single(n => n.GetMember().Id() == 1);
                    var edited = new ReplicaMember("localhost", 27032);
                    edited.SetId(1);
                    edited.SetIsArbiter(true);
                    Resolve<IWorkspace>().UpdateUser(node, edited);
                    config = admin.RunCommand<BsonDocument>(new BsonDocument("replSetGetConfig", 1))["config"].AsBsonDocument;
                    Assert.Equal(4, config["version"].ToInt32());
                    var member = config["members"][1];
                    Assert.Equal("localhost:27032", member["host"].AsString);
                    Assert.True(member["arbiterOnly"].AsBoolean);
                    Assert.Equal("localhost:27032", node.GetMember().GetName());
                }
                finally
                {
                    process.Kill();
                }
            }
        }

        // An existing view (made on the server) is read back by the database's load with its source
        // and pipeline, and its documents are those the pipeline gives (what the view editor's data
        // page reads). No job changes a view's pipeline: views are only created and dropped.
        [Fact]
        public void ExistingViewIsReadWithItsPipeline()
        {
            var database = ServerJobsTests.OpenDatabase("ralvitest_viewread");
            var orders = database.OpenCollection(new CollectionInfo("orders"));
            orders.Insert(new BsonDocument { { "_id", 1 }, { "total", 50 } });
            orders.Insert(new BsonDocument { { "_id", 2 }, { "total", 150 } });
            var pipeline = new BsonArray { new BsonDocument("$match", new BsonDocument("total", new BsonDocument("$gt", 100))) };
            ServerJobsTests.Check("ralvitest_viewread")
                .RunCommand<BsonDocument>(new BsonDocument { { "create", "bigOrders" }, { "viewOn", "orders" }, { "pipeline", pipeline } });

            ServerJobsTests.Refresh((IPaintSource)database);
            var view = database.Views.FindByName("bigOrders");
            Assert.Equal("orders", view.ConnectionOptions.ViewOn);
            Assert.Equal(pipeline, view.ConnectionOptions.Pipeline);
            Assert.Equal(2, Assert.Single(view.Collection().FindAll().ToList())["_id"].AsInt32);
        }
    }
}
