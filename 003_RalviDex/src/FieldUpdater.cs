using System;
using System.Threading.Tasks;
using MongoDB.Bson;


internal class FieldUpdater : IBsonUpdater
{
   private readonly IRowWriter backgroundActionProvider;

   private readonly IMongoStore table;

   internal FieldUpdater(IRowWriter backgroundActionProvider, IMongoStore table)
   {
      if (backgroundActionProvider == null)
         throw new ArgumentNullException("backgroundActionProvider");

      if (table == null)
         throw new ArgumentNullException("table");

      this.backgroundActionProvider = backgroundActionProvider;
      this.table = table;
   }

   public void AddField(string fieldName, BsonValue fieldValue)
   {
      this.AddFieldInBackground(fieldName, fieldValue, false);
   }

   public void AddFieldMatching(string fieldName, BsonValue fieldValue)
   {
      this.AddFieldInBackground(fieldName, fieldValue, true);
   }

   /// <summary>
   /// The id and flag arguments are not used; the removal applies to the field across the store,
   /// optionally narrowed by the query text.
   /// </summary>
   public void RemoveField(BsonValue id, string fieldName, bool flag)
   {
      this.RemoveFieldInBackground(fieldName, false);
   }

   public void RemoveFieldMatching(BsonValue id, string fieldName, bool flag)
   {
      this.RemoveFieldInBackground(fieldName, true);
   }

   public void InsertDocument(BsonDocument document)
   {
      this.table.Insert(document);
   }

   public void UpdateDocument(BsonDocument document)
   {
      this.table.Save(document);
   }

   public void DeleteDocument(BsonValue id)
   {
      this.table.Delete(id);
   }

   public BsonDocument FindDocument(BsonValue id, string fieldName, BsonValue fieldValue)
   {
      return this.table.Update(id, fieldName, fieldValue);
   }

   public void SetFieldValue(BsonValue id, string fieldName, bool flag)
   {
      this.table.Increment(id, fieldName, flag);
   }

   /// <summary>
   /// Counts run on a pool thread and the result is reported on the thread that called this method,
   /// captured by FromCurrentSynchronizationContext, so this must be called from the UI thread.
   /// </summary>
   private void AddFieldInBackground(string fieldName, BsonValue fieldValue, bool matchQuery)
   {
      // Each background action gets its own id so the starting and the closing WriteRow pair up even
      // when several run at once.
      int next = NextOperationId();
      this.backgroundActionProvider.WriteRow(next, string.Format("Adding '{0}' field, please wait", fieldName));
      long ret = 0L;
      Exception error = null;
      Task task = new Task(delegate
      {
         try
         {
            // ParseQuery runs inside the try, so malformed query JSON is reported through
            // closing WriteRow as a failed action instead of escaping the task.
            ret = matchQuery ? this.table.CountWhere(fieldName, fieldValue, this.ParseQuery()) : this.table.Count(fieldName, fieldValue);
         }
         catch (System.Exception e)
         {
            error = e;
         }
      });

      // The continuation is attached before Start, so it cannot miss a task that finishes
      // immediately.
      TaskScheduler ts = TaskScheduler.FromCurrentSynchronizationContext();
      task.ContinueWith(delegate(Task completedTask)
      {
         // On failure only the exception message is shown; on success the count, for example "3
         // 'age' fields added".
         string message = error != null ? error.Message : string.Format("{0} '{1}' fields added. Reload data to see changes.", ret, fieldName);
         backgroundActionProvider.WriteRow(next, message, false, error != null);
      }, ts);

      task.Start();
   }

   private void RemoveFieldInBackground(string fieldName, bool matchQuery)
   {
      int next = NextOperationId();
      this.backgroundActionProvider.WriteRow(next, string.Format("Removing '{0}' field, please wait", fieldName));
      long ret = 0L;
      Exception error = null;
      Task task = new Task(delegate
      {
         try
         {
            ret = matchQuery ? this.table.SizeWhere(fieldName, this.ParseQuery()) : this.table.Size(fieldName);
         }
         catch (System.Exception e)
         {
            error = e;
         }
      });

      TaskScheduler ts = TaskScheduler.FromCurrentSynchronizationContext();
      task.ContinueWith(delegate(Task completedTask)
      {
         string message = error != null ? error.Message : string.Format("{0} '{1}' fields removed. Reload data to see changes.", ret, fieldName);
         backgroundActionProvider.WriteRow(next, message, false, error != null);
      }, ts);

      task.Start();
   }

   /// <summary>
   /// Ids increase from this seed under a lock, so concurrent actions never share an id.
   /// </summary>
   private static int lastOperationId = 555555032;

   private static readonly object operationLock = new object();

   private BsonDocument ParseQuery()
   {
      try
      {
         return BsonConverter.ParseDocument(backgroundActionProvider.Text());
      }
      catch (System.Exception e)
      {
         // Wraps parse errors so the user sees a clear message with the original exception kept as
         // inner.
         throw new WrappedException("Unable to parse query JSON.", e);
      }
   }

   private static int NextOperationId()
   {
      lock (operationLock)
      {
         return ++lastOperationId;
      }
   }

   public string Name()
   {
      return table?.Title ?? string.Empty;
   }
}
