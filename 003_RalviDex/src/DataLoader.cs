using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;


internal class DataLoader : IChangeSource
{
   private readonly BooleanValue loading;

   private readonly BooleanValue cancelEnabled;

   private readonly ChangeNotifier refreshControl;

   private StartingHandler starting;

   private StatusHandler completed;

   private readonly IDocumentBatch dataViewerModel;

   private IMongoStore table;

   /// <summary>
   /// Both flags are volatile because the load task and the UI continuation read and write them
   /// from different threads.
   /// </summary>
   private volatile bool isRunning;

   private volatile bool cancelled;

   public DataLoader(IDocumentBatch dataViewerModel)
   {
      if (dataViewerModel == null)
         throw new ArgumentNullException("dataViewerModel");

      this.dataViewerModel = dataViewerModel;
      this.loading = new BooleanValue(false);
      this.cancelEnabled = new BooleanValue(true);
      // The refresh action clears the cancel flag and marks the loader running before the task
      // starts, so OnLoaded always sees a consistent state.
      this.refreshControl = new ChangeNotifier(delegate
      {
         Task<object> task = new Task<object>(new Func<object>(this.LoadStats));
         TaskScheduler ts = TaskScheduler.FromCurrentSynchronizationContext();
         task.ContinueWith(new Action<Task<object>>(this.OnLoaded), ts);
         this.cancelled = false;
         this.isRunning = true;
         if (this.starting != null)
            this.starting();

         // Unchecks the refresh control while a load is running, which blocks starting a second
         // overlapping load.
         this.UpdateRefreshControl();
         task.Start();
      });
   }

   public void SetTable(IMongoStore table)
   {
      this.table = table;
   }

   public void Cancel()
   {
      this.cancelled = true;
   }

   private void UpdateRefreshControl()
   {
      this.RefreshControl().SetChecked(!this.isRunning);
   }

   public BooleanValue Loading()
   {
      return this.loading;
   }

   public BooleanValue CancelEnabled()
   {
      return this.cancelEnabled;
   }

   public ChangeNotifier RefreshControl()
   {
      return this.refreshControl;
   }

   public IDocumentBatch DataViewerModel()
   {
      return this.dataViewerModel;
   }

   public bool IsRunning()
   {
      return this.isRunning;
   }

   /// <summary>
   /// Lock-free subscribe: retries the Combine until no other thread replaced the delegate in
   /// between, so no handler is lost.
   /// </summary>
   public void AddStarting(StartingHandler handler)
   {
      System.Delegate val = this.starting;
      System.Delegate val2;
      do
      {
         val2 = val;
         System.Delegate val3 = global::System.Delegate.Combine(val2, handler);
         val = global::System.Threading.Interlocked.CompareExchange<StartingHandler>(ref this.starting, (StartingHandler)val3, (StartingHandler)val2);
      }
      while (val != (object)val2);
   }

   public void RemoveStarting(StartingHandler handler)
   {
      System.Delegate val = this.starting;
      System.Delegate val2;
      do
      {
         val2 = val;
         System.Delegate val3 = global::System.Delegate.Remove(val2, handler);
         val = global::System.Threading.Interlocked.CompareExchange<StartingHandler>(ref this.starting, (StartingHandler)val3, (StartingHandler)val2);
      }
      while (val != (object)val2);
   }

   public void AddCompleted(StatusHandler handler)
   {
      System.Delegate val = this.completed;
      System.Delegate val2;
      do
      {
         val2 = val;
         System.Delegate val3 = global::System.Delegate.Combine(val2, handler);
         val = global::System.Threading.Interlocked.CompareExchange<StatusHandler>(ref this.completed, (StatusHandler)val3, (StatusHandler)val2);
      }
      while (val != (object)val2);
   }

   public void RemoveCompleted(StatusHandler handler)
   {
      System.Delegate val = this.completed;
      System.Delegate val2;
      do
      {
         val2 = val;
         System.Delegate val3 = global::System.Delegate.Remove(val2, handler);
         val = global::System.Threading.Interlocked.CompareExchange<StatusHandler>(ref this.completed, (StatusHandler)val3, (StatusHandler)val2);
      }
      while (val != (object)val2);
   }

   /// <summary>
   /// Errors are returned rather than thrown, so OnLoaded can tell failure from success by the type
   /// of the result.
   /// </summary>
   private object LoadStats()
   {
      try
      {
         return table.Describe(Loading().Current(), CancelEnabled().Current());
      }
      catch (System.Exception e)
      {
         return e;
      }
   }

   private void OnLoaded(Task<object> task)
   {
      // After Cancel the result is dropped, but the running state is still cleared.
      if (this.cancelled)
      {
         this.isRunning = false;
         this.UpdateRefreshControl();
         return;
      }

      if (task.Result is System.Exception)
      {
         if (this.completed != null)
            this.completed((task.Result as System.Exception).Message, false);
      }
      else
      {
         if (this.completed != null)
            this.completed(string.Empty, true);

         // The statistics document is shown as a one-document batch in the viewer.
         BsonDocument ret = (task.Result as BsonDocument);
         this.dataViewerModel.SetIsLoaded(true);
         this.dataViewerModel.LoadDocuments(new List<BsonDocument>() { ret });
      }

      this.isRunning = false;
      this.UpdateRefreshControl();
   }
}
