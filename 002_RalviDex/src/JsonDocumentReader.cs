/*
 * Streams a JSON file holding either an array of objects or whitespace-separated objects,
 * returning one parsed BsonDocument per ReadDocument call without loading the whole file. The
 * first call opens the file, and OpenFile skips to the first opening brace. Later calls use
 * MoveToNextDocument to step over the separating comma, or to stop at the closing bracket or end
 * of stream. ReadDocument then copies characters until brace depth returns to zero, ignoring
 * braces inside strings, and hands the text to BsonConverter. All three scanners share the line
 * and column counters used for error positions and for GetOffset.
 */
using MongoDB.Bson;
using System;
using System.IO;
using System.Text;

/// <summary>
/// Reads JSON documents one at a time from a text file.
/// </summary>
internal sealed class JsonDocumentReader
{
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    private Encoding encoding;
    /// <summary>
    /// Zero-based line on which the last returned document began, or -1 before the first read.
    /// </summary>
    private int offset;
    /// <summary>
    /// Set once the first ReadDocument has opened the file. Opening is deferred so the encoding can
    /// still be changed after construction.
    /// </summary>
    private bool fileInitializationDone;
    /// <summary>
    /// Created together in OpenFile and released together by Close4.
    /// </summary>
    private FileStream inputBsonFile;
    private StreamReader inputBsonReader;
    /// <summary>
    /// Zero-based line and column of the next character. Every scanner updates them, and
    /// JsonSyntaxException reports them.
    /// </summary>
    private int lineNumber;
    private int lineCharIndex;
    /// <summary>
    /// Set when a '[' is seen. After that, documents are array elements that must be separated by
    /// single commas and closed by ']'.
    /// </summary>
    private bool tokenParseStarted;
    /// <summary>
    /// True between OpenFile and the first ReadDocument pass, because OpenFile has already consumed
    /// the first document's opening brace and the separator scan must be skipped once.
    /// </summary>
    private bool firstTokenParseLap;
    private readonly string fileName;

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Creates a new instance of the class.
    /// </summary>
    /// <param name="fileName">A file name.</param>
    public JsonDocumentReader(string fileName)
    {
        this.fileName = fileName ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399673758));

        // UTF-8 unless SetEncoding is called before the first read.
        SetEncoding(Encoding.UTF8);

        fileInitializationDone = false;

        // -1 marks that no document has been read yet.
        SetOffset(-1);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Gets or sets the character encoding to use when reading the file.
    /// </summary>
    /// <value>The character encoding to use.</value>
    /// <remarks>
    /// Must be called before the reading of the file begins.
    /// </remarks>
    public Encoding GetEncoding() => encoding;

    /// <summary>
    /// OpenFile reads this once when it builds the StreamReader, so later changes do not affect an
    /// already open file.
    /// </summary>
    public void SetEncoding(Encoding value) => encoding = value;

    /// <summary>
    /// Gets the line number at which the last read document starts.
    /// </summary>
    public int GetOffset() => offset;

    private void SetOffset(int value) => offset = value;

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Reads a JSON object from the text file and returns it as a parsed object.
    /// </summary>
    /// <returns>If a valid JSON document was extracted from the file, that document is returned.
    /// Otherwise null.</returns>
    public BsonDocument ReadDocument()
    {
        // The file is opened on the first call, which also positions the stream just past the
        // first '{'.
        if (!fileInitializationDone)
        {
            OpenFile();

            fileInitializationDone = true;
        }

        // On every call after the first, the separator scan consumes the comma and the next '{',
        // or reports that no document remains.
        if (firstTokenParseLap)
        {
            firstTokenParseLap = false;
        }
        else if (!MoveToNextDocument())
        {
            // Reached on a closing ']' or at end of stream.
            return null;
        }

        char c;
        int depth;
        bool insideString;

        var sb = new StringBuilder(StringLookup.GetString(-1399673739));

        bool exitLoop = false;

        // Depth starts at 1 and previousCharacter at '{' because the document's opening brace was
        // already consumed before this loop.
        depth = 1;
        insideString = false;

        char previousCharacter = '{';

        // Recorded after the opening brace was read, so the offset is the line that holds that
        // brace.
        SetOffset(lineNumber);
        // Stops right after the brace that balances the opening one. If the stream ends first, the
        // unbalanced text is still passed to the parser.
        while (!inputBsonReader.EndOfStream && !exitLoop)
        {
            c = (char)inputBsonReader.Read();

            switch (c)
            {
                // A quote opens a string, or closes one unless the previous character is an
                // escaping backslash. In "a\"b" the middle quote leaves the string open.
                case '"':

                    if (!insideString)
                    {
                        insideString = true;
                    }
                    else if (previousCharacter != '\\')
                    {
                        insideString = false;
                    }

                    lineCharIndex++;

                    break;

                // Braces count only outside strings. For {"a":{"b":"}"}}, depth goes 1→2→1→0, and
                // the brace inside quotes is skipped.
                case '{':

                    if (!insideString)
                    {
                        depth++;
                    }

                    lineCharIndex++;

                    break;

                case '}':

                    if (!insideString)
                    {
                        depth--;

                        if (depth == 0)
                        {
                            exitLoop = true;
                        }
                    }

                    lineCharIndex++;

                    break;

                // A newline advances the line and resets the column instead of incrementing it.
                case '\n':

                    lineNumber++;
                    lineCharIndex = 0;

                    break;

                default:

                    lineCharIndex++;

                    break;
            }

            // Every character is appended, including the final closing brace.
            _ = sb.Append(c);
            // A backslash that is itself escaped does not escape the character after it.
            previousCharacter = (insideString && c == '\\' && previousCharacter == '\\') ? '\0' : c;
        }

        // This method only finds the text span of one document; BsonConverter does the parsing.
        return BsonConverter.ParseDocument(sb.ToString());
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Closes all the streams used to read the file.
    /// </summary>
    public void Close4()
    {
        // The file stream is closed before its reader, and both fields are nulled so a repeated
        // Close4 skips the closes.
        inputBsonFile?.Close();
        inputBsonFile = null;

        inputBsonReader?.Close();
        inputBsonReader = null;
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    private void OpenFile()
    {
        // The file is opened read-only with FileMode.Open, so a missing file throws here on the
        // first ReadDocument.
        inputBsonFile = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        inputBsonReader = new StreamReader(inputBsonFile, GetEncoding());

        // Tells the next ReadDocument not to look for a separator, because the loop below consumes
        // the first '{'.
        firstTokenParseLap = true;

        lineNumber = 0;
        lineCharIndex = 0;

        bool done = false;

        // Accepts only whitespace and at most one '[' before the first '{', and stops right after
        // that brace.
        while (!inputBsonReader.EndOfStream && (done == false))
        {
            char c = (char)inputBsonReader.Read();

            switch (c)
            {
                case '[':

                    // A second '[' before any object is a syntax error.
                    if (tokenParseStarted)
                    {
                        throw new JsonSyntaxException(lineNumber, lineCharIndex, c);
                    }

                    tokenParseStarted = true;
                    lineCharIndex += 1;

                    break;

                case '{':

                    done = true;
                    lineCharIndex += 1;

                    break;

                case '\n':

                    lineNumber += 1;
                    lineCharIndex = 0;

                    break;

                default:

                    // Any other non-whitespace character, such as a bare value or ']', throws with
                    // its line and column.
                    if (!IsWhiteSpace(c))
                    {
                        throw new JsonSyntaxException(lineNumber, lineCharIndex, c);
                    }

                    lineCharIndex += 1;

                    break;
            }
        }

        // Reaching end of stream without a '{' means there is no document, for example an empty
        // file, only whitespace, or a lone '['.
        if (!done)
        {
            throw new ImportException2(StringLookup.GetString(-1399673731));
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    private bool MoveToNextDocument()
    {
        // Tracks whether the single comma allowed between array elements has been seen since the
        // last document.
        bool commaParsed = false;

        while (!inputBsonReader.EndOfStream)
        {
            char c = (char)inputBsonReader.Read();

            switch (c)
            {
                case '{':

                    // Inside an array, a new object needs a preceding comma. Outside an array,
                    // objects may follow each other without one.
                    if (tokenParseStarted && (commaParsed == false))
                    {
                        throw new JsonSyntaxException(lineNumber, lineCharIndex, c);
                    }

                    lineCharIndex += 1;
                    return true;

                case '\n':

                    lineNumber += 1;
                    lineCharIndex = 0;

                    break;

                case ',':

                    // Commas are valid only inside an array, and only one may appear between
                    // elements.
                    if (!tokenParseStarted || commaParsed)
                    {
                        throw new JsonSyntaxException(lineNumber, lineCharIndex, c);
                    }

                    commaParsed = true;
                    lineCharIndex += 1;

                    break;

                case ']':

                    // ']' ends the array normally, but not outside an array and not straight after
                    // a comma, so "[{},]" throws.
                    if (!tokenParseStarted || commaParsed)
                    {
                        throw new JsonSyntaxException(lineNumber, lineCharIndex, c);
                    }

                    lineCharIndex += 1;
                    return false;

                default:

                    if (!IsWhiteSpace(c))
                    {
                        throw new JsonSyntaxException(lineNumber, lineCharIndex, c);
                    }

                    lineCharIndex += 1;

                    break;
            }
        }

        // End of stream without ']' also ends reading quietly, even inside an array.
        return false;
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    private static bool IsWhiteSpace(char c)
    {
        // These are the four JSON whitespace characters. '\n' never arrives here from the scanners
        // because each handles it in its own case.
        return c == ' ' || c == '\t' || c == '\r' || c == '\n';
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
}
