/*
 * Reads JSON-style documents one at a time from text, either as one object, objects in sequence,
 * or a single top-level array of objects. Line and column are tracked for SyntaxErrorException.
 * ReadFrom must run first: it skips whitespace, accepts one optional '[', and consumes the opening
 * '{'. Each ToBson call then collects text up to the matching '}' and passes it to
 * BsonConverter.ParseDocument. From the second call on, SkipToNextDocument first consumes the
 * separator, and ToBson returns null once a ']' or the end of the stream is reached.
 */
using System;
using System.IO;
using System.Text;
using MongoDB.Bson;

internal sealed class TextDocumentReader : DocumentMapping
{
    private StreamReader reader;

    /// <summary>
    /// Zero-based line of the next character; only '\n' advances it.
    /// </summary>
    private int line;

    /// <summary>
    /// Zero-based column, reset to 0 after each '\n'.
    /// </summary>
    private int column;

    /// <summary>
    /// Set by '['; from then on documents must be separated by exactly one ',', and ']' ends the
    /// input.
    /// </summary>
    private bool inArray;

    /// <summary>
    /// True between ReadFrom and the first ToBson, because ReadFrom has already consumed the first
    /// '{'.
    /// </summary>
    private bool firstPending;

    /// <summary>
    /// The reader is stored before the check, so a null argument still throws
    /// ArgumentNullException.
    /// </summary>
    internal TextDocumentReader(StreamReader streamReader)
    {
        this.reader = streamReader;
        if (streamReader == null)
        {
            throw new ArgumentNullException("streamReader");
        }
    }

    /// <summary>
    /// Null text becomes an empty stream, on which ReadFrom throws "{ expected".
    /// </summary>
    internal TextDocumentReader(string text)
    {
        MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(text ?? string.Empty));
        this.reader = new StreamReader(stream, Encoding.UTF8);
    }

    /// <summary>
    /// For "  [ {", the spaces advance the column, '[' sets inArray, and '{' stops the loop. A
    /// second '[' or any other non-whitespace character throws at its position.
    /// </summary>
    internal override void ReadFrom()
    {
        this.firstPending = true;
        this.line = 0;
        this.column = 0;
        bool found = false;
        while (!this.reader.EndOfStream && !found)
        {
            char c = (char)this.reader.Read();
            switch (c)
            {
                case '[':
                    if (this.inArray)
                    {
                        throw new SyntaxErrorException(this.line, this.column, c);
                    }

                    this.inArray = true;
                    this.column++;
                    break;
                case '{':
                    found = true;
                    this.column++;
                    break;
                case '\n':
                    this.line++;
                    this.column = 0;
                    break;
                default:
                    if (!IsWhitespace(c))
                    {
                        throw new SyntaxErrorException(this.line, this.column, c);
                    }

                    this.column++;
                    break;
            }
        }

        if (!found)
        {
            throw new StoreException2("{ expected");
        }
    }

    internal override BsonDocument ToBson()
    {
        if (!this.firstPending && !this.SkipToNextDocument())
        {
            return null;
        }

        this.firstPending = false;
        // Starts with the '{' already consumed; depth 1 counts it.
        StringBuilder stringBuilder = new StringBuilder("{");
        bool done = false;
        int depth = 1;
        bool inString = false;
        char previous = '{';
        while (!this.reader.EndOfStream && !done)
        {
            char c = (char)this.reader.Read();
            switch (c)
            {
                // A quote opens a string, or closes one unless the previous character is a
                // backslash. Braces inside strings don't change depth.
                case '"':
                    if (!inString)
                    {
                        inString = true;
                    }
                    else if (previous != '\\')
                    {
                        inString = false;
                    }

                    this.column++;
                    break;
                case '{':
                    if (!inString)
                    {
                        depth++;
                    }

                    this.column++;
                    break;
                case '}':
                    if (!inString)
                    {
                        depth--;
                        if (depth == 0)
                        {
                            done = true;
                        }
                    }

                    this.column++;
                    break;
                case '\n':
                    this.line++;
                    this.column = 0;
                    break;
                default:
                    this.column++;
                    break;
            }

            stringBuilder.Append(c);
            // An escaped backslash pair resets previous to a space. In "a\\" followed by a quote,
            // the quote closes the string rather than being treated as escaped.
            previous = (previous == '\\' && c == '\\') ? ' ' : c;
        }

        // The loop also stops at the end of the stream, in which case whatever was collected is
        // parsed.
        return BsonConverter.ParseDocument(stringBuilder.ToString());
    }

    /// <summary>
    /// Only drops the reference; the reader isn't closed or disposed here.
    /// </summary>
    internal override void WriteTo()
    {
        this.reader = null;
    }

    /// <summary>
    /// Returns true after consuming the next '{' and false on ']' or at the end of the stream.
    /// Inside an array, "}, {" is required, and "}{" or "}, ," throws. Outside an array, documents
    /// may follow each other separated only by whitespace, and any ',' or ']' throws.
    /// </summary>
    private bool SkipToNextDocument()
    {
        bool separated = false;
        while (!this.reader.EndOfStream)
        {
            char c = (char)this.reader.Read();
            switch (c)
            {
                case '{':
                    if (this.inArray && !separated)
                    {
                        throw new SyntaxErrorException(this.line, this.column, c);
                    }

                    this.column++;
                    return true;
                case '\n':
                    this.line++;
                    this.column = 0;
                    break;
                case ',':
                    if (!this.inArray || separated)
                    {
                        throw new SyntaxErrorException(this.line, this.column, c);
                    }

                    separated = true;
                    this.column++;
                    break;
                case ']':
                    if (!this.inArray || separated)
                    {
                        throw new SyntaxErrorException(this.line, this.column, c);
                    }

                    this.column++;
                    return false;
                default:
                    if (!IsWhitespace(c))
                    {
                        throw new SyntaxErrorException(this.line, this.column, c);
                    }

                    this.column++;
                    break;
            }
        }

        return false;
    }

    /// <summary>
    /// Callers handle '\n' before reaching this, so in practice only space, tab and '\r' get here.
    /// </summary>
    private static bool IsWhitespace(char c)
    {
        return c == ' ' || c == '\t' || c == '\r' || c == '\n';
    }
}
