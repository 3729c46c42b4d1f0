using System.Linq;
using LinqSample;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;

namespace RalviDex.Tests
{
    public class LinqSampleTests
    {
        // The LINQ query job maps stored orders onto 001's Orders: ItemsTotal feeds Total, and a
        // stored field with no property is skipped instead of failing the load.
        [Fact]
        public void StoredOrderLoadsIntoOrders()
        {
            var db = new MongoClient("mongodb://127.0.0.1:27017").GetDatabase("linqsample");
            db.DropCollection("Orders");
            db.GetCollection<BsonDocument>("Orders").InsertOne(new BsonDocument
            {
                { "OrderNo", 7 }, { "ItemsTotal", 12.5 }, { "ShipToCity", "Lyon" }, { "Discount", 3 },
            });
            var order = db.GetCollection<Orders>("Orders").AsQueryable().Single(o => o.Total > 10);
            Assert.Equal(7, order.OrderNo);
            Assert.Equal(12.5, order.Total);
            Assert.Equal("Lyon", order.ShipToCity);
        }
    }
}
