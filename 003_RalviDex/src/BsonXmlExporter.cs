/*
 * Writes BSON documents as XML. OnOpen wraps the base writer in an XmlWriter and opens a root
 * documents element, each OnWriteDocument call adds one document element, and OnClose ends the
 * root and flushes before the base close. Indent and encoding are read only in OnOpen, so they
 * must be set before it. Nested documents become nested elements, and other values are written by
 * type, with the converter built in OnOpen as the fallback.
 */
using MongoDB.Bson;
using System.IO;
using System.Text;
using System.Xml;

public class BsonXmlExporter : FileExporterBase
{
	private Encoding encoding = Encoding.UTF8;

	private bool indent = true;

	private XmlWriter xmlWriter;

	private BsonConverter converter;

	public override Encoding GetEncoding()
	{
		return encoding;
	}

	public override void SetEncoding(Encoding value)
	{
		encoding = value;
	}

	public bool GetIndent()
	{
		return indent;
	}

	public void SetIndent(bool value)
	{
		indent = value;
	}

	public BsonXmlExporter(string fileName)
		: base(fileName)
	{
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		XmlWriterSettings settings = new XmlWriterSettings
		{
			Indent = indent,
			Encoding = encoding
		};
		// The XML writer writes through the base writer (this encoding), which puts its byte order
		// mark first; on the bare stream that mark came after the XML, at the writer's close.
		xmlWriter = XmlWriter.Create(GetWriter(), settings);
		xmlWriter.WriteStartDocument(standalone: true);
		xmlWriter.WriteStartElement("documents");
		converter = new BsonConverter(GetUuidEncoding(), GetLayout());
	}

	protected override void OnClose()
	{
		// Ends the root opened in OnOpen and flushes buffered XML ahead of the base close.
		xmlWriter.WriteEndElement();
		xmlWriter.WriteEndDocument();
		xmlWriter.Flush();
		base.OnClose();
	}

	protected override void OnWriteDocument(BsonDocument document)
	{
		xmlWriter.WriteStartElement("document");
		WriteElements(document);
		xmlWriter.WriteEndElement();
	}

	private void WriteElements(BsonDocument document)
	{
		foreach (BsonElement item in document)
		{
			// Field names become element names, with characters that are not valid in an XML name
			// encoded.
			xmlWriter.WriteStartElement(XmlConvert.EncodeLocalName(item.Name));
			if (item.Value.IsBsonDocument)
			{
				WriteElements(item.Value.AsBsonDocument);
			}
			else
			{
				BsonValue value = item.Value;
				switch (value.BsonType)
				{
				case BsonType.Binary:
					// Bytes are written as hexadecimal text, two characters per byte.
					xmlWriter.WriteBinHex(value.AsByteArray, 0, value.AsByteArray.Length);
					break;
				case BsonType.Boolean:
					xmlWriter.WriteValue(value.AsBoolean);
					break;
				case BsonType.Int32:
					xmlWriter.WriteValue(value.AsInt32);
					break;
				case BsonType.Int64:
					xmlWriter.WriteValue(value.AsInt64);
					break;
				case BsonType.Double:
					xmlWriter.WriteValue(value.AsDouble);
					break;
				case BsonType.DateTime:
				{
					BsonDateTime asBsonDateTime = value.AsBsonDateTime;
					if (asBsonDateTime.IsValidDateTime)
					{
						xmlWriter.WriteValue(asBsonDateTime.ToUniversalTime());
					}
					else
					{
						xmlWriter.WriteValue(asBsonDateTime.MillisecondsSinceEpoch);
					}
					break;
				}
				case BsonType.Timestamp:
					xmlWriter.WriteValue(value.AsBsonTimestamp.Timestamp);
					break;
				default:
					// Arrays land here too, since only documents are recursed into, along with
					// strings, ids and other unlisted types.
					xmlWriter.WriteString(converter.FormatValue(value));
					break;
				}
			}
			xmlWriter.WriteEndElement();
		}
	}
}
