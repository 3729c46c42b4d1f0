/*
 * Loads XML from a file path or a stream into an XPathDocument and walks it with a stack of
 * navigators, where the top entry is the current context. Reset loads the document and leaves only
 * the root on the stack. TryParseName reads a child's text without moving. TryParseRange moves
 * into a child by pushing it and reads two integer attributes, and Rewind pops back. Advance
 * empties the stack, so lookups fail until Reset is called again.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;

internal sealed class XPathReader : ReaderBase
{
    /// <summary>
    /// Empty until Reset. Every lookup reads the top entry without removing it.
    /// </summary>
    private readonly Stack<XPathNavigator> _context;

    private readonly string _filePath;

    private readonly Stream _stream;

    /// <summary>
    /// Recorded on the first Reset of a seekable stream and used to seek back on later Resets.
    /// </summary>
    private long _streamStart;

    private XPathDocument document;

    public XPathReader(string filePath)
    {
        _filePath = filePath;

        _stream = null;

        _context = new Stack<XPathNavigator>();
    }

    public XPathReader(Stream stream)
    {
        _filePath = null;

        _stream = stream;

        _context = new Stack<XPathNavigator>();
    }

    public void Reset()
    {
        // DTDs are ignored and no XmlResolver is set, so no external resources are fetched while
        // parsing.
        var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };

        if (_stream != null && _stream.CanSeek)
        {
            // For example, if the stream is at position 128 on the first Reset, every later Reset
            // seeks back to 128 and parses the same content again.
            if (document is null) _streamStart = _stream.Position; else _stream.Position = _streamStart;
        }

        // The file path is used only when no stream was given. CloseInput is left at its default
        // of false, so disposing the reader leaves the caller's stream open.
        using (XmlReader reader = _stream is null ? XmlReader.Create(_filePath, settings) : XmlReader.Create(_stream, settings))
        {
            document = new XPathDocument(reader);
        }

        // After this step the stack holds exactly the root navigator, discarding any positions
        // pushed by TryParseRange.
        _context.Clear();

        _context.Push(document.CreateNavigator());
    }

    public void Advance()
    {
        // With the stack empty, Peek in the Try methods throws and they return false. Rewind would
        // throw InvalidOperationException.
        _context.Clear();
    }

    /// <summary>
    ///  Returns the Text value of a XPath nodeset
    /// </summary>
    /// <param name="nodeset">XPath nodeset</param>
    /// <returns> True/False </returns>
    public bool TryParseName(string nodeset, out string value)
    {
        value = string.Empty;
        try
        {
            // Only direct children of the current node with this name and no namespace are
            // searched, and just the first match is read.
            var resultIterator = _context.Peek().SelectChildren(nodeset, string.Empty);

            if (!resultIterator.MoveNext() || resultIterator.Current is null)
            {
                return false;
            }

            if (resultIterator.Current.HasAttributes && StringLookup.GetString(-1399676227) == resultIterator.Current.GetAttribute(StringLookup.GetString(-1399678439), string.Empty))
            {
                // When the first match carries the looked-up attribute with the looked-up value,
                // the result is null rather than the node's text. This distinguishes it from an
                // empty element.
                value = null;
            }
            else
            {
                value = resultIterator.Current.Value;
            }

            return true;
        }
        catch
        {
            // Any exception, including one from an empty context stack, gives false with value
            // left as an empty string.
            return false;
        }
    }

    public bool TryParseRange(string nodeset, out int startIndex, out int length)
    {
        startIndex = 0;

        length = 0;

        try
        {
            var resultIterator = _context.Peek().SelectChildren(nodeset, string.Empty);

            if (resultIterator.MoveNext() is false)
            {
                return false;
            }

            var resultNavigator = resultIterator.Current;

            if (resultNavigator is null)
            {
                return false;
            }

            // The child is pushed before its attributes are read, so after a true result the
            // caller must call Rewind to return to the parent.
            _context.Push(resultNavigator);

            string value = resultNavigator.GetAttribute(StringLookup.GetString(-1399678420), string.Empty);

            // GetAttribute returns an empty string for a missing attribute, leaving the output at
            // 0.
            if (value.Length > 0)
            {
                startIndex = PrefixFormatting.ParseInt(value);
            }

            value = resultNavigator.GetAttribute(StringLookup.GetString(-1399678401), string.Empty);

            if (value.Length > 0)
            {
                length = PrefixFormatting.ParseInt(value);
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    ///  Sets the context object to the parent XML node.
    /// </summary>
    public void Rewind()
    {
        // Stack.Pop throws InvalidOperationException on an empty stack. That happens after
        // Advance, or when Rewind is called more often than TryParseRange succeeded.
        _context.Pop();
    }
}
