using System;
using System.IO;
using System.Text;
using MongoDB.Bson;

/// <summary>
/// Read Json in file and return to a BsonDocument
/// </summary>
internal class JsonDocumentReader : DocumentSource
{
    Encoding textEncoding;
    readonly string fileName;
    FileStream fileStream;
    StreamReader streamReader;

    int row; // Row Number
    int position; // Position on current Line

    /// <summary>
    /// true if in an array, false otherwise
    /// </summary>
    bool inArray; 
    bool firstRecordStarted; // First record has been reading
    
    internal JsonDocumentReader(string fileName)
    {
        if (fileName == null)
            throw new ArgumentNullException("fileName");

        this.fileName = fileName;
        
        this.TextEncoding(Encoding.ASCII);
    }

    internal override void Open()
    {
        fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        streamReader = new StreamReader(fileStream, this.TextEncoding());
        this.firstRecordStarted = true; // we're going to read a record, so we can't come back anymore

        this.row = 0;
        this.position = 0;

        bool existsData = false;

        while (!streamReader.EndOfStream)
        {
            if (existsData)
            {// We've found the start of the first record
                break;
            }

            char c = (char)streamReader.Read();

            if (c == '{')
            {
                existsData = true;
                ++position;
                continue;
            }
            else if (c == '[')
            {
                if (inArray) 
                    throw new UnexpectedCharacterException(this.row, this.position, c);
                else
                {
                    this.inArray = true;
                    ++position;
                    continue;
                }
            }
            else if (c == '\n')
            {
                ++row;
                position = 0;
                continue;
            }
            else if(IsWhitespace(c)) // trim char 
            {
                ++position;
                continue;
            }

            throw new UnexpectedCharacterException(this.row, this.position, c);              
        }

        if (!existsData)
        {
            // empty file
            streamReader.Close();
            streamReader = null;
            fileStream = null;
            throw new EmptyFileException("File is empty.");
        }
    }

    internal override MongoDB.Bson.BsonDocument ReadDocument()
    {
        if (!firstRecordStarted && !MoveToNextRecord()) // file end
            return null;

        this.firstRecordStarted = false;
        StringBuilder stringBuilder = new StringBuilder(@"{");
        bool ending = false;
        int parenthesisFlag = 1; // If not in an array, reading { until } reach the balance
        bool quoteFlag = false;
        char prevChar = '{';
        // read until the } reaches the balance
        while (!streamReader.EndOfStream)
        {
            if (ending)
            {// Read subsequent lines
                break;
            }

            char c = (char)streamReader.Read();

            switch (c)
            {
                case '"':
                    if (!quoteFlag) // not quoted
                        quoteFlag = true;
                    else if (prevChar != '\\') // quoted, ingore \"
                        quoteFlag = false; 
                    ++position;
                    break;
                case '\n':
                    ++row;
                    position = 0;
                    break;
                case '{':
                    if (!quoteFlag) // not quoted
                        parenthesisFlag++;
                    ++position;
                    break;
                case '}':
                    if (!quoteFlag) // not quoted
                    {
                        parenthesisFlag--;
                        if (parenthesisFlag == 0)
                            ending = true; // stop while there is a record left 
                    }
                    ++position;
                    break;
                default:
                    ++position;
                    break;
            }

            stringBuilder.Append(c);
            prevChar = (quoteFlag && c == '\\' && prevChar == '\\') ? '\0' : c; // an escaped backslash escapes nothing
        }

        return BsonConverter.ParseDocument(stringBuilder.ToString());
    }

    internal override void Close()
    {
        if (streamReader != null)
            streamReader.Close();
        streamReader = null;
        fileStream = null;
    }

    /// <summary>
    /// Read to see whether the next character is {
    /// </summary>
    /// <returns>
    /// true if another record follows, false otherwise
    /// </returns>
    bool MoveToNextRecord()
    {
        bool commaFlag = false;

        while (!streamReader.EndOfStream)
        {
            char c = (char)streamReader.Read();

            switch (c)
            {
                case ',':
                    if (!inArray || commaFlag) // not in an array or comma exists 
                        throw new UnexpectedCharacterException(this.row, this.position, c);
                    else
                    {
                        commaFlag = true;
                        ++position;
                        continue;
                    }
                case '\n':
                    ++row;
                    this.position = 0;
                    continue;
                case '{':
                    if (inArray && !commaFlag)  // in an array but comma does not exist 
                        throw new UnexpectedCharacterException(this.row, this.position, c);

                    ++position;
                    return true; // found the next record
                case ']':
                    if (!this.inArray || commaFlag) // not in an array or comma exists
                        throw new UnexpectedCharacterException(this.row, this.position, c);

                    ++position;
                    return false;
                default:
                    if (IsWhitespace(c))
                    {
                        ++this.position;
                        continue; // trim
                    }

                    throw new UnexpectedCharacterException(this.row, this.position, c);
            }
        }

        return false;
    }

    static bool IsWhitespace(char c)
    {
        return (c == ' ' 
            || c == '\t' 
            || c == '\r' 
            || c == '\n');
    }

    #region GU Only Properties

    [System.Runtime.CompilerServices.SpecialName]
    internal Encoding TextEncoding()
    {
        return textEncoding;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal void TextEncoding(Encoding encoding)
    {
        textEncoding = encoding;
    }

    #endregion      
}
