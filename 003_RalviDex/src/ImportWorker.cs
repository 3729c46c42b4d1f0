/*
 * Copies tables from a DatabaseProvider into the target store through IDataAccess on a background
 * task, one source after another. Start records the first source and target pair and queues Run.
 * Run opens the engine once and imports each item, resetting the per-item flags first. Errors are
 * logged as failures without stopping the loop. The nextItemRequested handler then supplies the
 * next pair. The loop ends when there is no handler or the source name is empty, and the engine is
 * closed if it was opened. Progress and messages go out through the logged handler.
 */
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;

  internal class ImportWorker
  {
    private ImportLoggedHandler logged;
    private NextItemHandler nextItemRequested;
    private SchemaHandler schemaCreated;
    private readonly DatabaseProvider importEngine;
    private readonly IDataAccess adapter;
    private readonly bool overwrite;
    private readonly int batchSize;
    private readonly Random random;
    /// <summary>
    /// Minimum gap of 900 ms between intermediate progress reports.
    /// </summary>
    private readonly TimeSpan progressInterval = new TimeSpan(0, 0, 0, 0, 900);
    private string sourceName;
    private string targetName;
    private volatile bool running;
    private volatile bool abortRequested;
    private bool aborted;
    private bool failed;
    private long totalRows;

    public ImportWorker(DatabaseProvider importEngine, IDataAccess adapter, bool overwrite, int batchSize)
    {
      if (importEngine == null)
        throw new ArgumentNullException("importSqlDatabaseEngine");
      if (adapter == null)
        throw new ArgumentNullException("adapter");
      this.importEngine = importEngine;
      this.adapter = adapter;
      this.overwrite = overwrite;
      this.batchSize = batchSize;
      this.random = new Random();
    }

    public void Start(string source, string target)
    {
      this.sourceName = source;
      this.targetName = target;
      // Run executes on a thread-pool task, so Start returns immediately.
      Task.Factory.StartNew(new Action(this.Run));
    }

    public void Abort()
    {
      // Seen by the worker before the next row is written. Run clears the flag at the start of
      // each item, so an abort affects only the item in progress.
      this.abortRequested = true;
    }

    private void ImportItem()
    {
      this.LogInfo(string.Format("Started import '{0}'->'{1}'", this.sourceName, this.targetName));
      // An existing target either aborts the item with a MessageException, which Run logs as a
      // failure, or is dropped first when overwrite is set.
      if (this.adapter.CollectionExists(this.targetName))
      {
        if (!this.overwrite)
          throw new MessageException(string.Format("{0} '{1}' already exists.", StringHelper.CapitalizeFirst(this.adapter.ItemKind()), this.targetName));
        this.adapter.DropCollection(this.targetName);
      }
      // The total is counted before reading, to serve as the denominator for progress records.
      this.totalRows = this.importEngine.CountRows(this.sourceName);
      IDataReader reader = this.importEngine.ReadTable(this.sourceName);
      try
      {
        DataTable schema = reader.GetSchemaTable();
        IDataResultSet writer = this.adapter.CreateTableWriter(this.targetName, schema);
        if (this.schemaCreated != null)
          this.schemaCreated(writer);
        this.CopyRows(reader, writer);
      }
      finally
      {
        // Runs even when schema reading, writer creation or copying throws, so the reader is never
        // left open.
        reader.Close();
      }
    }

    private void CopyRows(IDataReader reader, IDataResultSet writer)
    {
      // Time is checked only once every batchSize rows. With a batch of 1000, checks happen at
      // rows 1000, 2000 and so on, and a report is sent only if 900 ms have passed. A batchSize of
      // 0 or less never matches the count, so only the final report appears.
      DateTime lastReport = DateTime.Now;
      int count = 0;
      writer.Initialize(this.batchSize);
      while (reader.Read())
      {
        if (this.abortRequested)
        {
          this.aborted = true;
          break;
        }
        writer.WriteRecord(reader);
        ++count;
        if (count == this.batchSize)
        {
          count = 0;
          if (DateTime.Now - lastReport >= this.progressInterval)
          {
            this.LogProgress(writer.RowsProcessed());
            lastReport = DateTime.Now;
          }
        }
      }
      // Flush receives the abort flag. The final progress record and summary are logged whether
      // the copy completed or was aborted.
      writer.Flush(this.aborted);
      this.LogProgress(writer.RowsProcessed());
      string status = !this.aborted ? "Completed" : "Aborted";
      string message = writer.RowsFailed() == 0 ? string.Format("'{0}': {1}. {2} document(s) have been imported.", this.sourceName, status, writer.RowsWritten()) : string.Format("'{0}': {1}. {2} document(s) processed, {3} imported successfully, {4} failed.", this.sourceName, status, writer.RowsProcessed(), writer.RowsWritten(), writer.RowsFailed());
      this.LogInfo(message);
    }

    private void LogInfo(string message)
    {
      if (this.logged == null)
        return;
      this.logged(ExportRecord.Create(message));
    }

    private void LogError(string message)
    {
      if (this.logged == null)
        return;
      this.logged(ExportRecord.CreateEnabled(message));
    }

    private void LogProgress(int processed)
    {
      if (this.logged == null)
        return;
      this.logged(ExportRecord.CreateSized(this.sourceName, processed, this.totalRows));
    }

    public string SourceName()
    {
      return this.sourceName;
    }

    public bool Failed()
    {
      return this.failed;
    }

    public bool WasAborted()
    {
      return this.aborted;
    }

    /// <summary>
    /// Adds a handler without locking. If another thread replaces the field between the read and
    /// the exchange, CompareExchange returns the newer value and the loop retries the combine on
    /// it. The other Add and Remove methods use the same pattern.
    /// </summary>
    public void AddLogged(ImportLoggedHandler handler)
    {
      ImportLoggedHandler current = this.logged;
      ImportLoggedHandler previous;
      do
      {
        previous = current;
        ImportLoggedHandler combined = (ImportLoggedHandler)Delegate.Combine(previous, handler);
        current = Interlocked.CompareExchange<ImportLoggedHandler>(ref this.logged, combined, previous);
      }
      while (current != previous);
    }

    public void RemoveLogged(ImportLoggedHandler handler)
    {
      ImportLoggedHandler current = this.logged;
      ImportLoggedHandler previous;
      do
      {
        previous = current;
        ImportLoggedHandler combined = (ImportLoggedHandler)Delegate.Remove(previous, handler);
        current = Interlocked.CompareExchange<ImportLoggedHandler>(ref this.logged, combined, previous);
      }
      while (current != previous);
    }

    public void AddNextItemRequested(NextItemHandler handler)
    {
      NextItemHandler current = this.nextItemRequested;
      NextItemHandler previous;
      do
      {
        previous = current;
        NextItemHandler combined = (NextItemHandler)Delegate.Combine(previous, handler);
        current = Interlocked.CompareExchange<NextItemHandler>(ref this.nextItemRequested, combined, previous);
      }
      while (current != previous);
    }

    public void RemoveNextItemRequested(NextItemHandler handler)
    {
      NextItemHandler current = this.nextItemRequested;
      NextItemHandler previous;
      do
      {
        previous = current;
        NextItemHandler combined = (NextItemHandler)Delegate.Remove(previous, handler);
        current = Interlocked.CompareExchange<NextItemHandler>(ref this.nextItemRequested, combined, previous);
      }
      while (current != previous);
    }

    public void AddSchemaCreated(SchemaHandler handler)
    {
      SchemaHandler current = this.schemaCreated;
      SchemaHandler previous;
      do
      {
        previous = current;
        SchemaHandler combined = (SchemaHandler)Delegate.Combine(previous, handler);
        current = Interlocked.CompareExchange<SchemaHandler>(ref this.schemaCreated, combined, previous);
      }
      while (current != previous);
    }

    public void RemoveSchemaCreated(SchemaHandler handler)
    {
      SchemaHandler current = this.schemaCreated;
      SchemaHandler previous;
      do
      {
        previous = current;
        SchemaHandler combined = (SchemaHandler)Delegate.Remove(previous, handler);
        current = Interlocked.CompareExchange<SchemaHandler>(ref this.schemaCreated, combined, previous);
      }
      while (current != previous);
    }

    private void Run()
    {
      // Waits 10 to 99 ms before starting, because the upper bound of Random.Next is exclusive.
      Thread.Sleep(this.random.Next(10, 100));
      bool opened = false;
      try
      {
        while (true)
        {
          // An empty source name, including one handed back by the handler, ends the run.
          // Returning here still runs the finally block.
          if (this.sourceName == string.Empty)
            return;
          this.abortRequested = false;
          this.aborted = false;
          this.failed = false;
          this.running = true;
          try
          {
            if (!opened)
            {
              this.importEngine.Open();
              opened = true;
            }
            this.ImportItem();
          }
          catch (Exception ex)
          {
            this.LogError(string.Format("'{0}': {1}", this.sourceName, ex.Message));
            this.failed = true;
          }
          if (this.nextItemRequested != null)
            this.nextItemRequested(this, out this.sourceName, out this.targetName);
          else
            break;
        }
      }
      finally
      {
        // The engine is closed only if Open succeeded. A failed Open leaves opened false and is
        // retried for the next item.
        if (opened)
          this.importEngine.Close();
      }
    }
  }
