/*
 * Exports BSON documents to an XML file whose root element is array, with one doc element per
 * document. The base class drives the export. OnStarting opens an XmlWriter over the base writer's
 * stream and writes the root, OnDocument handles each document, and OnCompleted closes the root
 * and flushes. Nested documents become nested elements and several scalar types map to typed XML
 * values. Every other type is written as text by a BsonConverter built from the base class's
 * newline and time modes. Encoding and indentation must be set before OnStarting, because they are
 * copied into the writer settings there.
 */
using MongoDB.Bson;
using MongoDB.Bson.IO;
using System;
using System.Xml;

internal sealed class BsonXmlWriter : FileWriterBase
{
    /// <summary>
    /// Defaults to UTF-8 and is read only when OnStarting builds the writer settings.
    /// </summary>
    private System.Text.Encoding characterSet;

    private bool indent;

    private XmlWriter xmlWriter;

    private BsonConverter bsonConverter;

    public BsonXmlWriter(string filename) : base(filename)
    {
        this.characterSet = System.Text.Encoding.UTF8;
        this.indent = true;
    }

    protected override void OnStarting()
    {
        base.OnStarting();
        System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings
        {
            Indent = this.indent,
            Encoding = this.characterSet
        };
        // Shares the base writer's underlying stream.
        this.xmlWriter = System.Xml.XmlWriter.Create(this.GetWriter().BaseStream, xmlWriterSettings);
        // The true argument writes standalone="yes" in the XML declaration.
        this.xmlWriter.WriteStartDocument(true);
        this.xmlWriter.WriteStartElement("array");
        this.bsonConverter = new BsonConverter(this.GetNewLineMode(), this.GetTimeMode());
    }

    protected override void OnCompleted()
    {
        this.xmlWriter.WriteEndElement();
        this.xmlWriter.WriteEndDocument();
        // Flushes buffered XML into the shared stream before the base completion runs.
        xmlWriter.Flush();
        base.OnCompleted();
    }

    protected override void OnDocument(MongoDB.Bson.BsonDocument bsonDocument)
    {
        this.xmlWriter.WriteStartElement("doc");
        this.writeBsonDocumentElements(bsonDocument);
        this.xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// Field names become element names, with characters that are not valid in an XML name
    /// encoded.
    /// </summary>
    private void writeBsonDocumentElements(BsonDocument bsonDocument)
    {
        foreach (var bsonElement in bsonDocument)
        {
            // For example, a field named "a b" becomes the element a_x0020_b.
            this.xmlWriter.WriteStartElement(XmlConvert.EncodeLocalName(bsonElement.Name));
            // Embedded documents recurse, so the field {a:{b:1}} yields <a><b>1</b></a>.
            if (bsonElement.Value.IsBsonDocument)
            {
                this.writeBsonDocumentElements(bsonElement.Value.AsBsonDocument);
            }
            else
            {
                MongoDB.Bson.BsonValue bsonValue = bsonElement.Value;
                switch (bsonValue.BsonType)
                {
                    case MongoDB.Bson.BsonType.Document:
                        break;
                    case MongoDB.Bson.BsonType.Double:
                        this.xmlWriter.WriteValue(bsonValue.AsDouble);
                        break;
                    case MongoDB.Bson.BsonType.Binary:
                        // Binary data is written as hexadecimal text, two characters per byte.
                        this.xmlWriter.WriteBinHex(bsonValue.AsByteArray, 0, bsonValue.AsByteArray.Length);
                        break;
                    case MongoDB.Bson.BsonType.Boolean:
                        this.xmlWriter.WriteValue(bsonValue.AsBoolean);
                        break;
                    case MongoDB.Bson.BsonType.DateTime:
                    {
                        var dt = bsonValue.AsBsonDateTime;
                        // Dates outside the range a DateTime can hold fall back to raw
                        // milliseconds since the Unix epoch.
                        if (dt.IsValidDateTime)
                        {
                            this.xmlWriter.WriteValue(dt.ToUniversalTime());
                        }
                        else
                        {
                            this.xmlWriter.WriteValue(dt.MillisecondsSinceEpoch);
                        }
                        break;
                    }
                    case MongoDB.Bson.BsonType.Int32:
                        this.xmlWriter.WriteValue(bsonValue.AsInt32);
                        break;
                    case MongoDB.Bson.BsonType.Timestamp:
                        // Only the seconds part of the timestamp is written; the increment is
                        // dropped.
                        this.xmlWriter.WriteValue(bsonValue.AsBsonTimestamp.Timestamp);
                        break;
                    case MongoDB.Bson.BsonType.Int64:
                        this.xmlWriter.WriteValue(bsonValue.AsInt64);
                        break;
                    default:
                        // Strings, arrays, ObjectIds and all remaining types go through the
                        // converter and are written as escaped text.
                        this.xmlWriter.WriteString(this.bsonConverter.FormatValue(bsonValue));
                        break;
                }
            }
            this.xmlWriter.WriteEndElement();
        }
    }

    public override System.Text.Encoding GetEncoding()
    {
        return this.characterSet;
    }

    public override void SetEncoding(System.Text.Encoding value)
    {
        this.characterSet = value;
    }

    public bool GetIndent()
    {
        return this.indent;
    }

    public void SetIndent(bool value)
    {
        this.indent = value;
    }
}
