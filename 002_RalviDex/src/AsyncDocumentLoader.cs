/*
 * Runs a user-document fetch from the assigned source on a worker task and delivers the outcome
 * back on the synchronization context that started it. Load is wired to the load command. It bumps
 * a generation counter so only the newest run reports, raises Refreshed, and starts the task.
 * OnLoaded then either raises Completed with an error message, or raises Completed with success
 * and pushes the document into the result sink. Cancel marks the current run so its result is
 * dropped while the loading state is still cleared.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;

/// <summary>
/// Loads a user document in the background and hands it to the result sink
/// </summary>
internal sealed class AsyncDocumentLoader : IIndexView
{
  private readonly BoolSetting      mPrimaryFlag;
  private readonly BoolSetting      mSecondaryFlag;
  private readonly StateNotifier    mLoadCommand;
  private readonly IDocumentBatch2   mResultSink;
  private IUserEditor               mSource;
  private volatile bool             mLoading;
  private volatile bool             mCancelled;
  /// <summary>
  /// Incremented on every Load. A continuation reports only if its captured value still matches, so
  /// a result from a superseded run is ignored.
  /// </summary>
  private int                       mGeneration;

  public event Completed            Refreshed;
  public event ExpressionFlagHandler Completed;

  public AsyncDocumentLoader(IDocumentBatch2 aResultSink)
  {
    mResultSink     = aResultSink ?? throw new ArgumentNullException(StringLookup.GetString(-1399417145));
    mPrimaryFlag    = new BoolSetting(false);
    mSecondaryFlag  = new BoolSetting(false);
    mLoadCommand    = new StateNotifier(new PageEndHandler(Load));
  }


  public void                       SetSource(IUserEditor aSource)
  {
    mSource         = aSource;
    BoolSetting     vFlag     = SecondaryFlag();
    // If the source or any link in this chain is null, vEnabled is null and the secondary flag
    // defaults to enabled.
    bool?           vEnabled  = mSource?.GetEntry()?.__nf725d9a30a0cae82c3808ee4()?.__na40393afbae901def3162fca().msm();
    vFlag.SetEnabled(vEnabled.GetValueOrDefault(true));
  }


  public void                       Cancel()
  {
    mCancelled      = true;
    mResultSink.Flush();
  }


  private void                      Load()
  {
    // Exceptions are returned as the task result instead of being thrown, so the continuation can
    // read Result without the task faulting. A null source also lands here as a
    // NullReferenceException and is reported through Completed.
    var vTask = new Task<object>(() =>
    {
      try
      {
        return mSource.GetUserDocument(PrimaryFlag().GetValue(), SecondaryFlag().GetValue());
      }
      catch (Exception vE)
      {
        return vE;
      }
    });
    // Captures the calling thread's context so OnLoaded runs there, which means Load needs a
    // thread that has a synchronization context.
    TaskScheduler   vScheduler  = TaskScheduler.FromCurrentSynchronizationContext();
    int             vGeneration = ++mGeneration;
    vTask.ContinueWith(t => { if (vGeneration == mGeneration) OnLoaded(t); }, vScheduler);
    mCancelled      = false;
    mLoading        = true;
    Refreshed?.Invoke();
    UpdateCommandState();
    vTask.Start();
  }


  private void                      UpdateCommandState()
  {
    // The command's locked state is always the opposite of mLoading, so every change to mLoading
    // must be followed by this call.
    LoadCommand().SetLocked(!mLoading);
  }


  public BoolSetting                PrimaryFlag()
  {
    return mPrimaryFlag;
  }


  public BoolSetting                SecondaryFlag()
  {
    return mSecondaryFlag;
  }


  public StateNotifier              LoadCommand()
  {
    return mLoadCommand;
  }


  public IDocumentBatch2             ResultSink()
  {
    return mResultSink;
  }


  public bool                       IsLoading()
  {
    return mLoading;
  }


  private void                      OnLoaded(Task<object> aTask)
  {
    // A cancelled load drops its result here but still clears the loading state.
    if (mCancelled)
    {
      mLoading      = false;
      UpdateCommandState();
      return;
    }
    if (aTask.Result is Exception)
    {
      // Completed is raised before the document reaches the sink, and on failure the sink is left
      // untouched.
      Completed?.Invoke(((Exception)aTask.Result).Message, false);
    }
    else
    {
      Completed?.Invoke(string.Empty, true);
      var           vDocument = (BsonDocument)aTask.Result;
      mResultSink.SetEnabled(true);
      mResultSink.AddDocuments(new List<BsonDocument>() { vDocument });
    }
    mLoading        = false;
    UpdateCommandState();
  }
}
