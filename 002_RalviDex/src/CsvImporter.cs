/*
 * Reads a delimited text file row by row and turns each row into a BsonDocument, typing each
 * selected column through BsonConverter. ReadFrom must be called first: it checks the settings,
 * opens the file, sets up a CsvReader with the configured quote and separator, and skips the
 * leading rows. ToBson then returns one document per call until the reader runs out, and WriteTo
 * closes the reader. rowNumber is shared by the skip loop and ToBson, so row numbers in error
 * messages include the skipped rows.
 */
using System.Text;

/// <summary>
/// Import massive of csv
/// </summary>
internal sealed class CsvImporter : DocumentMapping {
    /// <summary>
    /// Tipo de codificacion
    /// </summary>
    private Encoding encoding;

    /// <summary>
    /// Separador de columnas
    /// </summary>
    private char separator;

    /// <summary>
    /// Separador de cadenas
    /// </summary>
    private char quoteChar;

    /// <summary>
    /// Número de filas para omitir
    /// </summary>
    private int skipRows;

    /// <summary>
    /// Tipos seleccionados de estructura
    /// </summary>
    private LockedEntry[] columns;

    /// <summary>
    /// When true, columns whose unquoted value is empty are left out of the document instead of
    /// stored as BSON null.
    /// </summary>
    private bool skipEmpty;

    /// <summary>
    /// Filename
    /// </summary>
    private readonly string fileName;

    /// <summary>
    /// Stream file
    /// </summary>
    private System.IO.FileStream stream;

    /// <summary>
    /// Lector
    /// </summary>
    private CsvReader reader;

    /// <summary>
    /// Num. filas
    /// </summary>
    private int rowNumber;

    /// <summary>
    /// Inicializa
    /// </summary>
    internal CsvImporter(string fileName) {
        // Defaults are a comma separator, double-quote quoting, ASCII encoding and no skipped
        // rows, plus an empty column list that ReadFrom rejects until SetColumns is called.
        this.fileName = fileName ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399419361));
        this.SetSeparator(',');
        this.SetQuoteChar('"');
        SetEncoding(System.Text.Encoding.ASCII);
        this.SetSkipRows(0);
        this.SetColumns(new LockedEntry[0]);
    }

    internal override void ReadFrom() {
        if (this.GetSkipRows() < 0) {
            throw new SettingsException(StringLookup.GetString(-1399419358));
        }

        if (this.GetColumns() == null || this.GetColumns().Length == 0) {
            throw new SettingsException(StringLookup.GetString(-1399419297));
        }

        // FileMode.Open requires the file to exist and throws otherwise.
        stream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

        var importer = this;

        var csvReader = new CsvReader(this.stream, this.GetEncoding());
        csvReader.QuoteCharacter = this.GetQuoteChar();
        csvReader.FieldSeparator = this.GetSeparator();
        importer.reader = csvReader;
        rowNumber = 0;
        int remaining = this.GetSkipRows();
        // Stops early if the file is shorter than skipRows; for example, skipRows 2 on a file of a
        // header and one data row consumes both, and the first ToBson returns null.
        while (remaining != 0 && this.reader.ReadFields() != null) {
            remaining--;
            rowNumber++;
        }
    }

    internal override MongoDB.Bson.BsonDocument ToBson() {
        // A null return marks the end of input; otherwise a row whose field count differs from the
        // column list throws SettingsException with its 1-based row number, so with one skipped
        // header the first data row reports row 2.
        var fields = this.reader.ReadFields();
        if (fields == null) {
            return null;
        }

        rowNumber++;
        if (fields.Count != this.GetColumns().Length) {
            string text = StringLookup.GetString(-1399419272) + rowNumber
                          + StringLookup.GetString(-1399418997) + fields.Count
                          + StringLookup.GetString(-1399418977) + this.GetColumns().Length
                          + StringLookup.GetString(-1399418966);
            throw new SettingsException(text);
        }

        var bsonDocument = new MongoDB.Bson.BsonDocument();
        for (int i = 0; i < fields.Count; i++) {
            // Fields of columns whose IsLocked is false are read but dropped, which keeps field
            // positions aligned with the column array.
            if (this.GetColumns()[i].IsLocked()) {
                string value = TextHelpers2.Unquote(fields[i], GetQuoteChar());
                MongoDB.Bson.BsonValue bsonValue;
                // An empty value becomes BsonNull, or is omitted with skipEmpty; a value that
                // IsNullLiteral accepts also becomes BsonNull, and any other value is parsed as
                // the column's type.
                if (value == string.Empty) {
                    if (this.GetSkipEmpty()) {
                        continue;
                    }

                    bsonValue = MongoDB.Bson.BsonNull.Value;
                }
                else {
                    try {
                        bsonValue = IsNullLiteral(value)
                                        ? MongoDB.Bson.BsonNull.Value
                                        : BsonConverter.ParseValue(value, (BsonDataType)this.GetColumns()[i].GetOwner());
                    }
                    catch (System.FormatException) {
                        // Only FormatException falls back to storing the text as a string; other
                        // exceptions from ParseValue propagate.
                        bsonValue = BsonConverter.ParseValue(value, BsonDataType.String);
                    }
                }

                bsonDocument.Add(new MongoDB.Bson.BsonElement(this.GetColumns()[i].GetName(), bsonValue));
            }
        }

        return bsonDocument;
    }

    internal override void WriteTo() {
        // Does nothing when ReadFrom never ran, and clears the reader so a later ToBson needs a
        // fresh ReadFrom.
        this.reader?.Close();
        this.reader = null;
    }

    private static bool IsNullLiteral(string value) {
        // The length check rejects values that cannot match before any lower-casing is done.
        return value.Length == 4 && value.ToLower() == StringLookup.GetString(-1399678439);
    }

    internal Encoding GetEncoding() {
        return this.encoding;
    }

    internal void SetEncoding(Encoding value) {
        this.encoding = value;
    }

    internal char GetSeparator() {
        return this.separator;
    }

    internal void SetSeparator(char value) {
        this.separator = value;
    }

    internal char GetQuoteChar() {
        return this.quoteChar;
    }

    internal void SetQuoteChar(char value) {
        this.quoteChar = value;
    }

    internal int GetSkipRows() {
        return this.skipRows;
    }

    internal void SetSkipRows(int value) {
        this.skipRows = value;
    }

    internal LockedEntry[] GetColumns() {
        return this.columns;
    }

    internal void SetColumns(LockedEntry[] value) {
        this.columns = value;
    }

    internal bool GetSkipEmpty() {
        return this.skipEmpty;
    }

    internal void SetSkipEmpty(bool value) {
        this.skipEmpty = value;
    }
}
