/*
 * Turns the records of an IDataReader into BSON documents and inserts them into a MongoDB
 * collection in batches, keeping counts of rows written and rows skipped. SetBatchSize must run
 * first, because it allocates the buffer, builds one member name and type per schema row and
 * resolves the collection. LoadFromReader then buffers one document per record and flushes when
 * the buffer is full. SetAutoCommit flushes whatever remains. Every flush empties the buffer
 * whether the insert succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MongoDB.Bson;
using MongoDB.Driver;

internal sealed class DataTableBulkWriter : IRowCounter
{
    #region Fields

    private int _errorCount;
    private int _goodCount;
    private readonly string collectionNameValue;
    private readonly DataTable columnsValue;
    private readonly IMongoStore2 nosqlServerReferenceValue;
    private List<Type> tableTypeValue;
    private List<string> tableColumnsName;
    private int bufferSize;
    private List<BsonDocument> documentsValue;
    private IMongoCollection<BsonDocument> mongoCollectionValue;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// columns is read as a schema table: each row must carry ColumnName and DataType entries,
    /// which SetBatchSize reads in row order.
    /// </summary>
    internal DataTableBulkWriter( IMongoStore2 connection, string collectionName, DataTable columns )
    {
        if( connection == null )
        {
            throw new ArgumentNullException( nameof(connection) );
        }

        if( collectionName == null )
        {
            throw new ArgumentNullException( nameof(collectionName) );
        }

        if( columns == null )
        {
            throw new ArgumentNullException( nameof(columns) );
        }

        this.nosqlServerReferenceValue = connection;
        this.collectionNameValue = collectionName;
        this.columnsValue = columns;
    }

    #endregion Constructors

    #region Interface Implementations

    #region Service Functions

    #region Inserct Operations

    public void SetBatchSize( int size )
    {
        // With a size of zero the buffer count never equals the size after an add, so
        // LoadFromReader never flushes and all rows wait for SetAutoCommit.
        this.bufferSize = size;
        this.documentsValue = new List<BsonDocument>( size );

        #region Columns Evaluation

        this.tableColumnsName = new List<string>();
        this.tableTypeValue = new List<Type>();

        foreach( DataRow row in this.columnsValue.Rows )
        {
            var before = ( (string)row[System.Data.Common.SchemaTableColumn.ColumnName] );
            var type = ( (Type)row[System.Data.Common.SchemaTableColumn.DataType] );

            var buffer = TextEscaper.ToMemberName( before );
            var counter = 0;
            var appendix = string.Empty;

            // Duplicate escaped names get a numeric suffix. If three columns all escape to "Name",
            // the first stays "Name". The second tries "Name", then takes "Name1". The third tries
            // "Name" and "Name1", then takes "Name2".
            while( this.tableColumnsName.IndexOf( buffer + appendix ) != -1 )
            {
                appendix = ( ++counter ).ToString( CultureInfo.InvariantCulture );
            }

            buffer += appendix;

            this.tableColumnsName.Add( buffer );
            this.tableTypeValue.Add( type );
        }

        this.mongoCollectionValue = this.nosqlServerReferenceValue.GetCollection( this.collectionNameValue );

        #endregion Columns Evaluation
    }

    public void LoadFromReader( IDataReader reader )
    {
        // Field index i of the reader maps to schema row i, so the reader's field order must match
        // the schema table.
        var row = this.rowToBsonConverterEvaluate( reader );
        this.documentsValue.Add( row );

        // Uses equality rather than greater-or-equal, so the buffer holds at most bufferSize
        // documents once the size is positive.
        if( this.documentsValue.Count == this.bufferSize )
        {
            this.uninterruptibleInsertion();
        }
    }

    public void SetAutoCommit( bool exception )
    {
        // When exception is true the pending documents are neither inserted nor counted, and they
        // stay in the buffer.
        if( exception || ( this.documentsValue.Count == 0 ) )
        {
            return;
        }

        this.uninterruptibleInsertion();
    }

    #endregion

    #region Auxiliar Functions

    /// <summary>
    ///     Converts the current record of a <see cref="IDataReader" /> into a document.
    /// </summary>
    /// <param name="reader">Reader positioned on the record to convert.</param>
    /// <returns>The document holding the record's values.</returns>
    private BsonDocument rowToBsonConverterEvaluate( IDataReader reader )
    {
        BsonDocument document = new BsonDocument();

        for( int index = 0; index < reader.FieldCount; index++ )
            {
            BsonValue convertableValue = BsonConverter.ToBsonValue( this.tableTypeValue[index], reader[index] );
            document.Add( this.tableColumnsName[index], convertableValue );
            }

        return document;
        }

    /// <summary>
    ///     Performs the uninterruptible insertion in the database.
    /// </summary>
    private void uninterruptibleInsertion()
        {
        // The count is captured before the finally block clears the list, so both counters use the
        // batch size.
        var uninterruptible = this.documentsValue.Count;
        try
            {
            try
            {
                this.mongoCollectionValue.InsertMany( documents: this.documentsValue, options: null );
            }
            finally
            {
                // Clearing in finally keeps a failed batch from being sent again with the next
                // one.
                this.documentsValue.Clear();
            }

            SetRowsWritten( GetRowsWritten() + uninterruptible );
        }
        catch
        {
            // The whole batch is added to the skipped count, and the exception is rethrown to the
            // caller.
            SetRowsSkipped( GetRowsSkipped() + uninterruptible );
            throw;
        }
    }

    #endregion Auxiliar Functions

    #endregion

    #endregion Interface Implementations

    #region Getters and Setters

    public int GetRowsWritten() => _goodCount;

    private void SetRowsWritten( int value ) => _goodCount = value;

    public int GetRowsSkipped() => _errorCount;

    private void SetRowsSkipped( int value ) => _errorCount = value;

    public int GetRowsFailed() => GetRowsWritten() + GetRowsSkipped();

    internal string GetCollectionName() => collectionNameValue;

    #endregion Getters and Setters
}
