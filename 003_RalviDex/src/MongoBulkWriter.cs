using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MongoDB.Bson;
using MongoDB.Driver;

internal class MongoBulkWriter : IDataResultSet
{
    int rowsWritten;
    int rowsFailed;
    readonly string destTableName;
    readonly DataTable tableSchema;
    readonly IDatabaseEngine dbEngine;

    /// <summary>
    /// Build a row 
    /// </summary>
    List<Type> fieldTypes; // datatype of field
    List<string> fieldNames; // name of field

    int batchSize;
    List<BsonDocument> buffer;
    MongoCollection<BsonDocument> collection;

    internal MongoBulkWriter(IDatabaseEngine dbEngine, string destTableName, DataTable tableSchema)
    {
        if (dbEngine == null)
            throw new ArgumentNullException("dbEngine");
        if (destTableName == null)
            throw new ArgumentNullException("destTableName");
        if (tableSchema == null)
            throw new ArgumentNullException("tableSchema");

        this.dbEngine = dbEngine;
        this.destTableName = destTableName;
        this.tableSchema = tableSchema;
    }

    public void Initialize(int batchSize)
    {
        this.batchSize = batchSize;

        buffer = new List<BsonDocument>(this.batchSize); // buffer
        // build schema
        fieldNames = new List<string>();
        fieldTypes = new List<Type>();
        foreach (DataRow dataRow in tableSchema.Rows)
        {
            string columnName = (string)dataRow["ColumnName"];
            Type dataType = (Type)dataRow["DataType"];

            string fieldName = TextHelpers.NormalizeDotted(columnName);
            int suffixNumber = 0;
            string suffix = string.Empty;
            while (fieldNames.IndexOf(fieldName + suffix) != -1)
            {
                suffix = (++suffixNumber).ToString(CultureInfo.InvariantCulture);
            }
            fieldName = fieldName + suffix;
            fieldNames.Add(fieldName);
            fieldTypes.Add(dataType);
        }

        collection = dbEngine.GetCollection(destTableName);
    }


    public void WriteRecord(IDataReader dataReader)
    {
        buffer.Add(BuildDocument(dataReader));
        if (buffer.Count == batchSize)
            FlushBuffer(); // flush
    }

    public void Flush(bool cancelled)
    {
        if(!cancelled && buffer.Count != 0)
            FlushBuffer(); // flush
    }

    BsonDocument BuildDocument(IDataReader dataReader)
    {
        BsonDocument document = new BsonDocument();
        for (int i = 0; i < dataReader.FieldCount; i++)
        {
            BsonValue value = BsonConverter.ToBsonValue(fieldTypes[i], dataReader[i]);
            document.Add(fieldNames[i], value);
        }
        return document;
    }

    void FlushBuffer()
    {
        int count = buffer.Count;

        try
        {
            try
            {
                collection.InsertBatch(buffer);
            }
            finally
            {
                buffer.Clear();
            }

            RowsWritten(RowsWritten() + count);
        }
        catch
        {
            RowsFailed(RowsFailed() + count);
            throw;
        }
    }


    #region Implements

    /// <summary>
    /// Executed Rows
    /// int only; 2147483647
    /// </summary>
    /// <returns></returns>
    [System.Runtime.CompilerServices.SpecialName]
    public int RowsWritten()
    {
        return rowsWritten;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void RowsWritten(int value)
    {
        rowsWritten = value;
    }

    /// <summary>
    /// Failed Rows
    /// </summary>
    /// <returns></returns>
    [System.Runtime.CompilerServices.SpecialName]
    public int RowsFailed()
    {
        return rowsFailed;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void RowsFailed(int value)
    {
        rowsFailed = value;
    }

    /// <summary>
    /// Total Rows
    /// </summary>
    /// <returns></returns>
    [System.Runtime.CompilerServices.SpecialName]
    public int RowsProcessed()
    {
        return (RowsWritten() + RowsFailed());
    }

    #endregion       

    #region GU Only Properties

    [System.Runtime.CompilerServices.SpecialName]
    internal string DestTableName()
    {
        return destTableName;
    } 
    #endregion
}
