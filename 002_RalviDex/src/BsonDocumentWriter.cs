/*
 * Writes a sequence of BSON documents to a file as JSON, driven by the base class. OnStarting
 * builds the converter and may write an opening bracket, OnDocument writes each document, and
 * OnCompleted closes the bracket before the base finishes. The flags are read only at start, so
 * they must be set before writing begins.
 */
using MongoDB.Bson;

#nullable disable

/// <summary>
/// Writes each document as JSON followed by a comma, or separated by commas when wrapped in square brackets.
/// </summary>
internal sealed class BsonDocumentWriter : FileWriterBase
{
    private bool writeHeader;

    private bool writeFooter;

    private bool indented;

    private BsonConverter converter;

    public BsonDocumentWriter(string filePath)
        : base(filePath)
    {
        SetWriteHeader(true);
        SetWriteFooter(false);
        SetIndented(false);
    }

    protected override void OnStarting()
    {
        base.OnStarting();
        BsonDocumentWriter openingBracketAppliedStreamService = this;
        BsonConverter encodingService;
        // The converter's indent comes from the writeHeader flag and its shell mode from
        // writeFooter, while the indented flag decides the brackets.
        BsonConverter jsonEncodingService = encodingService = new BsonConverter(GetNewLineMode(), GetTimeMode());
        encodingService.SetIndent(GetWriteHeader());
        encodingService.SetShellMode(GetWriteFooter());

        openingBracketAppliedStreamService.converter = jsonEncodingService;

        if (GetIndented())
        {
            GetWriter().Write("[");
        }
    }

    protected override void OnCompleted()
    {
        if (GetIndented())
        {
            GetWriter().Write("]");
        }
        base.OnCompleted();
    }

    protected override void OnDocument(BsonDocument resultDocument)
    {
        // Inside brackets a comma goes between documents; otherwise every document is followed by one.
        string prefix = GetIndented() && GetProcessed() > 0 ? "," : "";
        // Take brackets on with documents A and B: A gets no prefix with GetProcessed at 0 and B
        // gets a comma, giving [A,B]; with brackets off the output is A,B, instead.
        string delimiter = GetIndented() ? "" : ",";
        GetWriter().Write(prefix + converter.ToJson(resultDocument) + delimiter);
    }

    public bool GetWriteHeader()
    {
        return writeHeader;
    }

    public void SetWriteHeader(bool value)
    {
        writeHeader = value;
    }

    public bool GetWriteFooter()
    {
        return writeFooter;
    }

    public void SetWriteFooter(bool value)
    {
        writeFooter = value;
    }

    public bool GetIndented()
    {
        return indented;
    }

    public void SetIndented(bool value)
    {
        indented = value;
    }
}
