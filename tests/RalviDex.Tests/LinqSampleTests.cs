using LinqSample;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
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
            var stored = new BsonDocument
            {
                { "_id", ObjectId.GenerateNewId() }, { "OrderNo", 7 }, { "ItemsTotal", 12.5 },
                { "ShipToCity", "Lyon" }, { "Discount", 3 },
            };
            var order = BsonSerializer.Deserialize<Orders>(stored);
            Assert.Equal(7, order.OrderNo);
            Assert.Equal(12.5, order.Total);
            Assert.Equal("Lyon", order.ShipToCity);
            Assert.True(new Orders { Total = 1 }.ToBsonDocument().Contains("ItemsTotal"));
        }
    }
}
