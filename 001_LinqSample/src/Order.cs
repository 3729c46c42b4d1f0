/*
 * Maps one MongoDB order document onto a class the driver can serialize and query.
 */
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace LinqSample;

public class Order
{
    [BsonId]
    public ObjectId Id { get; set; }

    public int OrderNo { get; set; }
    public DateTime SaleDate { get; set; }
    public string ShipToCity { get; set; }
    public string ShipToCountry { get; set; }
    public string PaymentMethod { get; set; }

    /// <summary>
    /// Stored in the document as ItemsTotal, so LINQ queries on Total read that element.
    /// </summary>
    [BsonElement("ItemsTotal")]
    public double Total { get; set; }
}
