using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MongoDB.Bson;
using MongoDB.Driver;
using RalviDex;

/// <summary>
/// Writes DataReader to MongoDB.
/// </summary>
internal class CollectionRecordWriter : IDataRowLoader
{
	/// <summary>
	/// Number of saved records.
	/// </summary>
	private int savedCount;

	/// <summary>
	/// Number of erroneous records.
	/// </summary>
	private int errorCount;

	/// <summary>
	/// Destination table name.
	/// </summary>
	private readonly string destTableName;

	/// <summary>
	/// Destination MongoDB collection.
	/// </summary>
	private MongoCollection<BsonDocument> collection;

	/// <summary>
	/// List of field types.
	/// </summary>
	private List<Type> fieldTypes;

	/// <summary>
	/// List of field names.
	/// </summary>
	private List<string> fieldNames;

	/// <summary>
	/// Max size of buffer. Record will be inserted immediatelly if buffer is full.
	/// </summary>
	private int maxBufferSize;

	/// <summary>
	/// List of buffered records.
	/// </summary>
	private List<BsonDocument> buffer;

	/// <summary>
	/// Source schema table.
	/// </summary>
	private readonly DataTable tableSchema;

	/// <summary>
	/// Destination IDataBase engine.
	/// </summary>
	private readonly IDatabase database;

	/// <summary>
	/// Initializes a new instance of the CollectionRecordWriter class.
	/// </summary>
	/// <param name="dbEngine">Destination iDataBase engine.</param>
	/// <param name="destTableName">Name of destination table.</param>
	/// <param name="tableSchema">Schema of source table.</param>
	internal CollectionRecordWriter(IDatabase dbEngine, string destTableName, DataTable tableSchema)
	{
		if (dbEngine == null)
		{
			throw new ArgumentNullException("dbEngine");
		}
		if (destTableName == null)
		{
			throw new ArgumentNullException("destTableName");
		}
		if (tableSchema == null)
		{
			throw new ArgumentNullException("tableSchema");
		}
		this.database = dbEngine;
		this.destTableName = destTableName;
		this.tableSchema = tableSchema;
	}

	/// <summary>
	/// Called begore record saving started.
	/// </summary>
	/// <param name="maxBufferSize">Max size of buffer. Record will be inserted immediatelly if buffer is full.</param>
	public void Skip(int maxBufferSize)
	{
		// Must run before Load. It creates the buffer, field lists and collection that Load and
		// FlushBuffer rely on.
		this.maxBufferSize = maxBufferSize;
		this.buffer = new List<BsonDocument>(this.maxBufferSize);
		this.fieldNames = new List<string>();
		this.fieldTypes = new List<Type>();
		foreach (DataRow dataRow in this.tableSchema.Rows)
		{
			string text = (string)dataRow["ColumnName"];
			Type item = (Type)dataRow["DataType"];
			// Colliding normalized names get the first free numeric suffix: three columns named
			// "a" become "a", "a1", "a2".
			string text2 = TextHelpers.NormalizeDotted(text);
			int num = 0;
			string text3 = string.Empty;
			while (this.fieldNames.IndexOf(text2 + text3) != -1)
			{
				int num2 = num + 1;
				num = num2;
				text3 = num2.ToString(CultureInfo.InvariantCulture);
			}
			text2 += text3;
			this.fieldNames.Add(text2);
			// Names and types stay index-aligned with the schema rows, which CreateDocument reads
			// by reader ordinal.
			this.fieldTypes.Add(item);
		}
		this.collection = this.database.GetCollection(this.destTableName);
	}

	/// <summary>
	/// Called before next record is saved.
	/// </summary>
	/// <param name="dataReader">Source data.</param>
	public void Load(IDataReader dataReader)
	{
		this.buffer.Add(this.CreateDocument(dataReader));
		// With a maxBufferSize of 0 the count never matches, so every record waits for
		// SetStreaming.
		if (this.buffer.Count == this.maxBufferSize)
		{
			this.FlushBuffer();
		}
	}

	/// <summary>
	/// Called after all records are saved.
	/// </summary>
	public void SetStreaming(bool aborted)
	{
		// On abort, buffered records are neither inserted nor counted in either total.
		if (!aborted && this.buffer.Count != 0)
		{
			this.FlushBuffer();
		}
	}

	private BsonDocument CreateDocument(IDataReader dataReader)
	{
		BsonDocument bsonDocument = new BsonDocument();
		// Reader columns must match the schema rows in order and count. A reader with more columns
		// indexes past the field lists.
		for (int i = 0; i < dataReader.FieldCount; i++)
		{
			BsonValue value = BsonConverter.ToBsonValue(this.fieldTypes[i], dataReader[i]);
			bsonDocument.Add(this.fieldNames[i], value);
		}
		return bsonDocument;
	}

	private void FlushBuffer()
	{
		// Captured before the buffer is cleared so the batch can still be counted.
		int count = this.buffer.Count;
		try
		{
			try
			{
				this.collection.InsertBatch(this.buffer);
			}
			finally
			{
				// Cleared even when the insert throws, so a failed batch is never retried by a
				// later flush.
				this.buffer.Clear();
			}
			this.RowCount = this.RowCount + count;
		}
		catch
		{
			// The whole batch counts as failed together, then the exception propagates to the
			// caller.
			this.ColumnCount = this.ColumnCount + count;
			throw;
		}
	}

	/// <summary>
	/// Number of saved records.
	/// </summary>
	public int RowCount
	{
		get
		{
			return this.savedCount;
		}
		private set
		{
			this.savedCount = value;
		}
	}

	/// <summary>
	/// Number of erroneous records.
	/// </summary>
	public int ColumnCount
	{
		get
		{
			return this.errorCount;
		}
		private set
		{
			this.errorCount = value;
		}
	}

	/// <summary>
	/// Number of processed records.
	/// </summary>
	public int Position
	{
		get
		{
			// Records still waiting in the buffer are not included.
			return this.RowCount + this.ColumnCount;
		}
	}

	/// <summary>
	/// Destination table name.
	/// </summary>
	internal string DestTableName
	{
		get
		{
			return this.destTableName;
		}
	}
}
