/*
 * Writes nested XML elements to a file path or to a caller's stream, indented and without an XML
 * declaration. Show must run first to create the writer, and Hide runs last to end the document,
 * flush and close. The stream stays open afterwards because CloseOutput is false. SetStatus writes
 * a complete element, while SetProgress and SetCount leave theirs open for a later Reset or Close
 * to end.
 */
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

internal sealed class XmlDocumentWriter : IStatusView2
{
    #region vpcs

    private XmlWriter writer;
    private readonly string filePath;
    private readonly Encoding encoding;
    private readonly Stream stream;
    #endregion

    public XmlDocumentWriter(string packageFilePath, Encoding encoding)
    {
        filePath = packageFilePath;
        this.encoding = encoding;

        stream = null;
    }

    public XmlDocumentWriter(Stream stream, Encoding encoding)
    {
        filePath = null;

        this.stream = stream;
        this.encoding = encoding;
    }

    public void Show()
    {
        XmlWriterSettings settings = new XmlWriterSettings()
        {
            Indent = true,
            OmitXmlDeclaration = true,
            Encoding = encoding,
            CloseOutput = false
        };

        writer = stream != null
            ? XmlWriter
                .Create(stream, settings)
            : XmlWriter
                .Create(filePath, settings);

        writer.WriteStartDocument(true);
    }

    public void Hide()
    {
        // WriteEndDocument also closes any elements that are still open.
        writer.WriteEndDocument();
        writer.Flush();
        writer.Close();
    }

    public void SetStatus(string name, string value)
    {
        writer.WriteStartElement(name);

        // A null value is marked with nil="true" and no text, which keeps it distinct from an
        // empty string.
        if (value == null)
        {
            writer.WriteAttributeString("nil", "true");
        }
        else
        {
            writer.WriteString(value);
        }

        writer.WriteEndElement();
    }

    public void SetProgress(string name, int attributeValue)
    {
        writer.WriteStartElement(name);

        // Deep is written only for positive values. For example, SetProgress("n", 2), then
        // SetStatus("a", null), then Reset() gives <n Deep="2"><a nil="true" /></n>.
        if (attributeValue > 0)
        {
            writer.WriteAttributeString(
                "Deep",
                attributeValue.ToString(CultureInfo.InvariantCulture)
            );
        }
    }

    public void Reset()
    {
        writer.WriteEndElement();
    }

    public void SetCount(string name, int flag)
    {
        writer.WriteStartElement(name);
        writer.WriteAttributeString("nil", "true");
        writer.WriteAttributeString(
            "Deep",
            flag.ToString(CultureInfo.InvariantCulture)
        );
    }

    public void Close()
    {
        writer.WriteEndElement();
    }
}
