/*
 * Reads values back from XML in the layout XmlStateWriter produces, using a stack of XPath
 * navigators. Open loads the whole document from the stream or the file name and pushes the root
 * navigator. TryReadHeader pushes the matched child, so later reads are relative to it, and
 * ExitElement pops it. Lookups always use the navigator on top of the stack, so each successful
 * TryReadHeader needs a matching ExitElement.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;

internal class XPathStateReader : IConfigReader {
    XPathDocument xPathDocument;
    readonly Stack<XPathNavigator> xPathNavigators;
    readonly string optionsFileName;
    readonly Stream readerStream;

    public XPathStateReader(string optionsFileName)
        : base() {
        this.optionsFileName = optionsFileName;
        this.readerStream = null;
        this.xPathNavigators = new Stack<XPathNavigator>();
    }

    public XPathStateReader(Stream readerStream)
        : base() {
        this.optionsFileName = null;
        this.readerStream = readerStream;
        this.xPathNavigators = new Stack<XPathNavigator>();
    }

    public void Open() {
        // The stream, when one was given, takes precedence. Otherwise the file name is used.
        xPathDocument = readerStream == null ? new XPathDocument(optionsFileName) : new XPathDocument(readerStream);
        xPathNavigators.Clear();
        xPathNavigators.Push(xPathDocument.CreateNavigator());
    }

    public void Close() {
        // Only the navigator stack is cleared. The loaded document and any stream are left
        // untouched.
        xPathNavigators.Clear();
    }

    public bool TryReadValue(string propertyName, out string propertyValue) {
        propertyValue = string.Empty;
        try {
            // Only the first child element with this name, in the empty namespace, is considered.
            // Peek throws on an empty stack, and the catch turns that into false.
            XPathNodeIterator propertyIterator = xPathNavigators.Peek().SelectChildren(propertyName, "");

            if (propertyIterator.MoveNext() && propertyIterator.Current != null) {
                // A null="true" attribute, as written by XmlStateWriter.WriteNullableString,
                // yields null instead of the element text. This keeps an explicit null distinct
                // from an empty string.
                if (propertyIterator.Current.HasAttributes && "true" == propertyIterator.Current.GetAttribute("null", string.Empty))
                    propertyValue = null;
                else
                    propertyValue = propertyIterator.Current.Value;
                return true;
            }
            return false;
        }
        catch {
            // Any failure is reported as the value being absent, including a read before Open or
            // after Close.
            return false;
        }
    }

    public bool TryReadHeader(string propertyName, out int classVersion, out int count) {
        classVersion = 0;
        count = 0;
        try {
            XPathNodeIterator xPathNodes = xPathNavigators.Peek().SelectChildren(propertyName, "");
            if (!xPathNodes.MoveNext())
                return false;
            XPathNavigator xPathNavigator = xPathNodes.Current;
            if (xPathNavigator == null)
                return false;

            // The matched element becomes the context for later reads until ExitElement pops it.
            xPathNavigators.Push(xPathNavigator);
            string versionValue = xPathNavigator.GetAttribute("ClassVersion", "");
            // GetAttribute returns an empty string when the attribute is missing, so classVersion
            // keeps its zero default.
            if (versionValue.Length > 0)
                classVersion = ItemNames.StringToIndex(versionValue);

            string countValue = xPathNavigator.GetAttribute("Count", "");
            if (countValue.Length > 0)
                count = ItemNames.StringToIndex(countValue);

            return true;
        }
        catch {
            return false;
        }
    }

    public void ExitElement() {
        xPathNavigators.Pop();
    }
    
}
