/*
 * Maps a stored MongoDB order document to a C# object, with attributes setting its id, element
 * names and handling of unknown fields.
 */
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace LinqSample
{
    /// <summary>
    /// Stored fields with no matching property are dropped on load instead of failing
    /// deserialization.
    /// </summary>
    [BsonIgnoreExtraElements]
    public class Orders
    {
        [BsonId]
        public ObjectId Id { get; set; }

        [BsonElement("OrderNo")]
        public int OrderNo { get; set; }

        public DateTime SaleDate { get; set; }
        public string ShipToCity { get; set; }
        public string ShipToCountry { get; set; }
        public string PaymentMethod { get; set; }
        /// <summary>
        /// The property name differs from the stored element, so reads and writes of Total use
        /// "ItemsTotal".
        /// </summary>
        [BsonElement("ItemsTotal")]
        public double Total { get; set; }
    }
}
