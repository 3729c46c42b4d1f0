/// <summary>
/// Writes BSON documents as rows of an Excel worksheet through EPPlus, with one column per
/// configured dotted field path. OnStarting opens the package and worksheet and writes the optional
/// header row. OnDocument fills the next row, and OnCompleted saves the package. OnDocument and
/// OnCompleted rely on state that OnStarting creates, so OnStarting must run first. rowIndex is the
/// zero-based row about to be written, and the header writer and document writer share it. Language
/// and date kind take effect at OnStarting, while columns are read again for every document.
/// </summary>
internal sealed class ExcelExporter : DocumentProcessorBase
{
    private bool overwrite;
    private bool writeHeader;
    private string[] columns;
    private string sheetName;
    private TimeKind dateKind;
    private Platform language;
    private readonly string filePath;
    private int rowIndex;
    private BsonConverter converter;

    private OfficeOpenXml.ExcelPackage package;
    private OfficeOpenXml.ExcelWorksheet worksheet;

    public ExcelExporter(string path)
    {
        if (path == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399676827));
        }

        // Defaults are a header row, no columns, a looked-up sheet name, Native language and UTC
        // dates. Overwrite stays false.
        filePath = path;
        SetWriteHeader(true);
        SetColumns(new string[0]);
        SetSheetName(StringLookup.GetString(-1399676824));
        SetLanguage(Platform.Native);
        SetDateKind(TimeKind.Utc);
    }

    protected override void OnStarting()
    {
        // Without overwrite, ExcelPackage opens an existing file, and the new sheet is added to
        // that workbook.
        if (GetOverwrite() && System.IO.File.Exists(filePath)) {
            System.IO.File.Delete(filePath);
        }

        // The converter is used only for BSON types that Excel cannot hold natively, and it
        // formats them as text with indentation turned on.
        converter = new BsonConverter(GetLanguage(), GetDateKind());
        converter.SetIndent(true);

        System.IO.FileInfo file = new System.IO.FileInfo(filePath);
        package = new OfficeOpenXml.ExcelPackage(file);
        worksheet = package.Workbook.Worksheets.Add(GetSheetName());
        // Reset at every start, so the header, when written, lands in row 1 and documents follow
        // it.
        rowIndex = 0;

        if (GetWriteHeader()) {
            WriteHeaderRow();
        }
    }

    /// <summary>
    /// package is null if OnStarting never ran, and then nothing is saved.
    /// </summary>
    protected override void OnCompleted()
    {
        package?.Save();
    }

    protected override void OnDocument(MongoDB.Bson.BsonDocument document)
    {
        bool isEmpty = true;
        // Splits each column path, for example "address.city" into ["address", "city"]. The
        // delegate is cached in PathSplitter, but the splitting is repeated for each document.
        System.Collections.Generic.List<string[]> paths = System.Linq.Enumerable.ToList<string[]>(System.Linq.Enumerable.Select<string, string[]>(GetColumns(), ExcelExporter.PathSplitter.SplitFunc ?? (ExcelExporter.PathSplitter.SplitFunc = new System.Func<string, string[]>(ExcelExporter.PathSplitter.Instance.SplitPath))));

        for (int column = 0; column < paths.Count; column++) {
            MongoDB.Bson.BsonValue value;

            if (TryGetPathValue(document, paths[column], out value)) {
                // EPPlus cells are 1-based, so rowIndex 0 and column 0 write to cell A1.
                worksheet.Cells[rowIndex + 1, column + 1].Value = ConvertValue(value);
                isEmpty = false;
            }
        }

        // A document that matches none of the columns writes nothing and keeps rowIndex, so the
        // next document reuses that row.
        if (!isEmpty) {
            rowIndex++;
        }
    }

    private object ConvertValue(MongoDB.Bson.BsonValue value)
    {
        // Doubles, strings, booleans, integers and decimals are returned as .NET values so cells
        // keep a numeric or boolean type, and DateTime is converted to universal time. Null gives
        // an empty cell. Every other BSON type, including documents, arrays and ObjectIds, becomes
        // text from the converter.
        switch (value.BsonType) {
        case MongoDB.Bson.BsonType.Double:
            return value.AsDouble;
        case MongoDB.Bson.BsonType.String:
            return value.AsString;
        case MongoDB.Bson.BsonType.Boolean:
            return value.AsBoolean;
        case MongoDB.Bson.BsonType.DateTime:
            return value.ToUniversalTime();
        case MongoDB.Bson.BsonType.Null:
            return null;
        case MongoDB.Bson.BsonType.Int32:
            return value.AsInt32;
        case MongoDB.Bson.BsonType.Decimal128:
            return value.AsDecimal;
        case MongoDB.Bson.BsonType.Int64:
            return value.AsInt64;
        case MongoDB.Bson.BsonType.EndOfDocument:
        case MongoDB.Bson.BsonType.Document:
        case MongoDB.Bson.BsonType.Array:
        case MongoDB.Bson.BsonType.Binary:
        case MongoDB.Bson.BsonType.Undefined:
        case MongoDB.Bson.BsonType.ObjectId:
        case MongoDB.Bson.BsonType.RegularExpression:
        case MongoDB.Bson.BsonType.JavaScript:
        case MongoDB.Bson.BsonType.Symbol:
        case MongoDB.Bson.BsonType.JavaScriptWithScope:
        case MongoDB.Bson.BsonType.Timestamp:
        case MongoDB.Bson.BsonType.MaxKey:
        case MongoDB.Bson.BsonType.MinKey:
            return converter.FormatValue(value, false);
        default:
            return converter.FormatValue(value, false);
        }
    }

    private void WriteHeaderRow()
    {
        // Writes the column paths themselves as header cells, for example "address.city", then
        // advances one row.
        for (int column = 0; column < GetColumns().Length; column++) {
            worksheet.Cells[rowIndex + 1, column + 1].Value = GetColumns()[column];
        }

        rowIndex++;
    }

    private static bool TryGetPathValue(MongoDB.Bson.BsonDocument document, string[] path, out MongoDB.Bson.BsonValue value)
    {
        int length = path.Length;

        switch (length) {
        case 0:
            throw new System.Exception(StringLookup.GetString(-1399676894));
        // A single-part path needs only one direct lookup on the top-level document.
        case 1:
            return document.TryGetValue(path[0], out value);
        default:
            value = null;
            MongoDB.Bson.BsonDocument current = document;

            // Example: for ["a","b"] on {a:{b:5}}, "a" yields a document and the walk descends
            // into it, then "b" yields 5 and the method returns true. On {a:3}, current becomes
            // null after "a", so "b" fails and the method returns false.
            foreach (string part in path) {
                if (current == null || !current.TryGetValue(part, out value)) {
                    return false;
                }

                // A value that is not a document ends the descent, but it is still the result when
                // this was the last part.
                current = value.IsBsonDocument ? value.AsBsonDocument : null;
            }

            return true;
        }
    }

    public bool GetOverwrite()
    {
        return overwrite;
    }

    public void SetOverwrite(bool value)
    {
        overwrite = value;
    }

    public bool GetWriteHeader()
    {
        return writeHeader;
    }

    public void SetWriteHeader(bool value)
    {
        writeHeader = value;
    }

    public string[] GetColumns()
    {
        return columns;
    }

    public void SetColumns(string[] value)
    {
        columns = value;
    }

    public string GetSheetName()
    {
        return sheetName;
    }

    public void SetSheetName(string value)
    {
        sheetName = value;
    }

    public TimeKind GetDateKind()
    {
        return dateKind;
    }

    public void SetDateKind(TimeKind value)
    {
        dateKind = value;
    }

    public Platform GetLanguage()
    {
        return language;
    }

    public void SetLanguage(Platform value)
    {
        language = value;
    }

    /// <summary>
    /// Holds the cached split delegate. SplitFunc starts null and is filled on first use in
    /// OnDocument.
    /// </summary>
    [System.Serializable]
    private sealed class PathSplitter
    {
        public static System.Func<string, string[]> SplitFunc;
        public static readonly ExcelExporter.PathSplitter Instance = new ExcelExporter.PathSplitter();

        public PathSplitter()
        {
        }

        internal string[] SplitPath(string path)
        {
            // StringSplitOptions.None keeps empty parts, so "a..b" gives three parts with an empty
            // middle key.
            return path.Split(new[] { '.' }, System.StringSplitOptions.None);
        }
    }
}
