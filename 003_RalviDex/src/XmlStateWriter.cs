/*
 * Writes settings as indented XML without an XML declaration, to a file path or to a caller's
 * stream. Open must come before any write because it creates the XmlWriter. Close ends the
 * document, then flushes and closes the writer. Elements nest through matched Begin and End calls.
 * Null strings, class versions and collection counts are carried as attributes, which
 * XPathStateReader reads back.
 */
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

internal class XmlStateWriter : ILogWriter2 {
    XmlWriter xmlWriter;
    readonly string optionsFileName;
    readonly Encoding enc;
    readonly Stream writerStream;

    public XmlStateWriter(string optionsFileName, Encoding enc)
        : base() {
        this.optionsFileName = optionsFileName;
        this.enc = enc;
        this.writerStream = null;
    }

    public XmlStateWriter(Stream writerStream, Encoding enc)
        : base() {
        this.optionsFileName = null;
        this.enc = enc;
        this.writerStream = writerStream;
    }

    public void Open() {
        XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
        xmlWriterSettings.Indent = true;
        xmlWriterSettings.OmitXmlDeclaration = true;
        xmlWriterSettings.Encoding = enc;
        // Keeps a caller-supplied stream open after Close, so the caller can still use or dispose
        // of it.
        xmlWriterSettings.CloseOutput = false;
        xmlWriter = writerStream != null?
            XmlWriter.Create(writerStream, xmlWriterSettings):
            XmlWriter.Create(optionsFileName, xmlWriterSettings);
        // The standalone argument only affects the declaration, and OmitXmlDeclaration suppresses
        // the declaration.
        xmlWriter.WriteStartDocument(true);
    }

    public void Close() {
        xmlWriter.WriteEndDocument();
        xmlWriter.Flush();
        xmlWriter.Close();
    }

    public void WriteNullableString(string propertyName, string propertyValue) {
        xmlWriter.WriteStartElement(propertyName);
        // A null value becomes an empty element marked null="true", which the reader maps back to
        // null. An empty string gives an element with no attribute.
        if (propertyValue == null)
            xmlWriter.WriteAttributeString("null", "true");
        else
            xmlWriter.WriteString(propertyValue);

        xmlWriter.WriteEndElement();
    }

    public void BeginVersionedElement(string propertyName, int classVersion) {
        xmlWriter.WriteStartElement(propertyName);
        // A version of 0 or less writes no attribute, and the reader then reports 0. For example,
        // version 3 is written as ClassVersion="3".
        if (classVersion > 0)
            xmlWriter.WriteAttributeString("ClassVersion", classVersion.ToString(CultureInfo.InvariantCulture));
    }

    public void EndElement() {
        xmlWriter.WriteEndElement();
    }

    public void BeginCollection(string propertyName, int count) {
        xmlWriter.WriteStartElement(propertyName);
        xmlWriter.WriteAttributeString("Collection", "true");
        // Invariant culture writes the count as plain digits whatever the current culture is. The
        // reader takes Count from this same element.
        xmlWriter.WriteAttributeString("Count", count.ToString(CultureInfo.InvariantCulture));
    }

    public void EndCollection() {
        xmlWriter.WriteEndElement();
    }

}
