/// <summary>
/// Holds several independent internal types rather than one pipeline. StatementSplitter runs text
/// through a fixed token scanner and walks the tokens with one shared cursor, either to cut the
/// text into segments at top-level separators, to append closers for opening tokens of three kinds
/// that were never closed, or to pull one value out of a fixed token pattern. ImportJob runs on a
/// background task: it opens a data source once, copies each query's rows into a named target table
/// through a row counter, reports status and throttled progress through lock-free events, and asks
/// its completion handler for the next query until the handler hands back an empty one. The
/// remaining types are small exceptions, regex-backed token matchers, constant-returning providers,
/// tree nodes, node forwarders and a counter sample that turns two snapshots into per-second rates.
/// </summary>
internal sealed class DefaultTextSource : ConfigurationException6
{
  public DefaultTextSource()
    : base(StringLookup.GetString(-1399717090))
  {
  }
}
/// <summary>
/// Every entry point calls Tokenize first, which replaces the token array and resets the cursor, so
/// two overlapping calls on one instance would overwrite each other's state.
/// </summary>
internal sealed class StatementSplitter : IFilterSource2
{
  /// <summary>
  /// Token array from the most recent Tokenize call; all cursor helpers index into it.
  /// </summary>
  private NamedItem3[] tokens;
  /// <summary>
  /// Cursor into tokens; -1 means before the first token and tokens.Length means past the last.
  /// </summary>
  private int position;
  /// <summary>
  /// Holds a single saved cursor, so saves cannot be nested.
  /// </summary>
  private int savedPosition;
  public StatementSplitter()
  {
  }
  /// <summary>
  /// Tracks three independent depth counters, one per opener/closer pair, and closes a segment at a
  /// NotificationException token only when all three are zero and the segment already has content.
  /// Each finished segment is added to the result and handed to onStatement as soon as it is found;
  /// text left after the last split point becomes a final segment.
  /// </summary>
  public System.Collections.Generic.IList<ScanState> GetFilters(string text, ResultSetHandler onStatement)
  {
    int groupDepth;
    int blockDepth;
    int nestedDepth;
    NamedItem3 firstToken;
    NamedItem3 lastToken;
    System.Collections.Generic.List<ScanState> results = new System.Collections.Generic.List<ScanState>();
    Tokenize(text);
    groupDepth = 0;
    blockDepth = 0;
    nestedDepth = 0;
    firstToken = null;
    lastToken = null;
    while (MoveNext())
    {
      // Tokens of these three types never become a segment's first or last token, so a segment's
      // span runs from its first to its last token of any other type and leaves such tokens out at
      // both ends.
      if (!((CurrentToken() is TextTag) || (CurrentToken() is NotificationException) || (CurrentToken() is TextToken)))
      {
        if (firstToken == null)
        {
          firstToken = CurrentToken();
        }
        lastToken = CurrentToken();
      }
      if (CurrentToken() is EmptyText)
      {
        groupDepth++;
      }
      else
      {
        if (CurrentToken() is EmptyNamedItem)
        {
          // Closers are clamped at zero, so a stray closer never drives a depth negative or hides
          // a later opener.
          if (groupDepth > 0)
          {
            groupDepth--;
          }
        }
        else
        {
          if (CurrentToken() is CancelledException)
          {
            blockDepth++;
          }
          else
          {
            if (CurrentToken() is EmptyResult)
            {
              if (blockDepth > 0)
              {
                blockDepth--;
              }
            }
            else
            {
              if (CurrentToken() is DefaultDialog)
              {
                nestedDepth++;
              }
              else
              {
                if (CurrentToken() is StandardStringSource)
                {
                  if (nestedDepth > 0)
                  {
                    nestedDepth--;
                  }
                }
                else
                {
                  if (((CurrentToken() as NotificationException) != null) && ((firstToken != null) && ((groupDepth == 0) && ((blockDepth == 0) && (nestedDepth == 0)))))
                  {
                    // One-token lookahead: a separator followed directly by a DefaultResult token
                    // is not a split point. Both branches step back so the outer MoveNext visits
                    // that next token normally; when the lookahead ran off the end, stepping back
                    // lands on the last index again and the loop then ends.
                    if (MoveNext() && (CurrentToken() is DefaultResult))
                    {
                      MovePrevious();
                    }
                    else
                    {
                      MovePrevious();
                      // lastToken is still the last content token before this separator, because
                      // the separator itself was excluded above.
                      ScanState statement = CreateScanState(text, firstToken, lastToken);
                      if (statement != null)
                      {
                        results.Add(statement);
                        if (onStatement != null)
                        {
                          onStatement(statement);
                        }
                      }
                      // Reset even when CreateScanState returned null, so a filtered segment is
                      // dropped rather than merged into the next one; lastToken needs no reset
                      // because it is overwritten once a new first token appears.
                      firstToken = null;
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
    // Covers trailing text with no separator after it, including text that contains no separator
    // at all.
    if (firstToken != null)
    {
      ScanState lastStatement = CreateScanState(text, firstToken, lastToken);
      if (lastStatement != null)
      {
        results.Add(lastStatement);
        if (onStatement != null)
        {
          onStatement(lastStatement);
        }
        // Runs after onStatement, so the callback sees the segment before this flag is set; the
        // argument is true when any of the three depths is still open at the end of the text.
        lastStatement.SetIsComplete((groupDepth != 0) || ((blockDepth != 0) || (nestedDepth != 0)));
      }
    }
    return results;
  }
  /// <summary>
  /// Matches an exact six-token prefix by token name: a fixed name, a fixed delimiter, any token
  /// (captured), the same delimiter again, a token starting with a fixed prefix, and a fixed final
  /// name. Any mismatch or running out of tokens returns string.Empty; otherwise it returns the
  /// captured name.
  /// </summary>
  internal string ReadDirective(string text)
  {
    Tokenize(text);
    if (!MoveNext() || (CurrentToken().GetName() != StringLookup.GetString(-1399603046)))
    {
      return string.Empty;
    }
    if (!MoveNext() || (CurrentToken().GetName() != StringLookup.GetString(-1399670158)))
    {
      return string.Empty;
    }
    if (!MoveNext())
    {
      return string.Empty;
    }
    string value = CurrentToken().GetName();
    if (!MoveNext() || (CurrentToken().GetName() != StringLookup.GetString(-1399670158)))
    {
      return string.Empty;
    }
    if (!MoveNext() || !CurrentToken().GetName().StartsWith(StringLookup.GetString(-1399694108)))
    {
      return string.Empty;
    }
    if (!MoveNext() || (CurrentToken().GetName() != StringLookup.GetString(-1399670150)))
    {
      return string.Empty;
    }
    return value;
  }
  /// <summary>
  /// Scans backwards from the end for an EmptyText token and checks the five tokens before it; read
  /// forwards, the pattern is an UnsupportedFormatException with a fixed name, DefaultResult, an
  /// UnsupportedFormatException whose name is captured, DefaultResult, another
  /// UnsupportedFormatException, then the EmptyText. Because the scan runs backwards, the last
  /// match in the text wins, and an EofToken stops the search.
  /// </summary>
  internal string ReadSetting(string text)
  {
    Tokenize(text);
    MoveToEnd();
    string result = string.Empty;
    // The loop ends as soon as a candidate is accepted; a failed match leaves result empty and the
    // scan moves on.
    while ((result == string.Empty) && MovePrevious())
    {
      if (CurrentToken() is EofToken)
      {
        break;
      }
      if (CurrentToken() is EmptyText)
      {
        // The pattern check moves the cursor up to five places back; the saved position lets the
        // finally block put it back on this EmptyText so the next MovePrevious resumes just before
        // it.
        SavePosition();
        if (!MovePrevious())
        {
          break;
        }
        // continue and break leave through the finally block, so the cursor is restored on every
        // exit path, including a break that ends the whole search.
        try
        {
          if (!(CurrentToken() is UnsupportedFormatException))
          {
            continue;
          }
          if (!MovePrevious())
          {
            break;
          }
          if (!(CurrentToken() is DefaultResult))
          {
            continue;
          }
          if (!MovePrevious())
          {
            break;
          }
          if (!(CurrentToken() is UnsupportedFormatException))
          {
            continue;
          }
          string candidate = CurrentToken().GetName();
          if (!MovePrevious())
          {
            break;
          }
          if (!(CurrentToken() is DefaultResult))
          {
            continue;
          }
          if (!MovePrevious())
          {
            break;
          }
          if (!(CurrentToken() is UnsupportedFormatException) || (CurrentToken().GetName() != StringLookup.GetString(-1399603046)))
          {
            continue;
          }
          result = candidate;
        }
        finally
        {
          RestorePosition();
        }
      }
    }
    return result;
  }
  /// <summary>
  /// Closes any open depths first, then wraps the result in a fixed prefix and suffix only when
  /// TextHelpers2.CountOccurrences reports more than one.
  /// </summary>
  internal string QuoteIfMultiple(string text)
  {
    string closed = AppendClosers(text);
    if (TextHelpers2.CountOccurrences(closed) <= 1)
    {
      return closed;
    }
    return StringLookup.GetString(-1399673739) + closed + StringLookup.GetString(-1399410867);
  }
  internal string CloseStatement(string text)
  {
    return AppendClosers(text);
  }
  /// <summary>
  /// Counts depths the same way GetFilters does, without splitting, then appends one closer string
  /// per open level.
  /// </summary>
  private string AppendClosers(string text)
  {
    // Only carriage returns and line feeds are trimmed, at both ends, so appended closers follow
    // the last visible line directly.
    text = text.Trim(new char[]
    {
      '\r', '\n'
    });
    Tokenize(text);
    int groupDepth = 0;
    int blockDepth = 0;
    int nestedDepth = 0;
    while (MoveNext())
    {
      if (CurrentToken() is EmptyText)
      {
        groupDepth++;
        continue;
      }
      if (CurrentToken() is EmptyNamedItem)
      {
        if (groupDepth > 0)
        {
          groupDepth--;
        }
        continue;
      }
      if (CurrentToken() is CancelledException)
      {
        blockDepth++;
        continue;
      }
      if (CurrentToken() is EmptyResult)
      {
        if (blockDepth > 0)
        {
          blockDepth--;
        }
        continue;
      }
      if (CurrentToken() is DefaultDialog)
      {
        nestedDepth++;
        continue;
      }
      if ((CurrentToken() is StandardStringSource) && (nestedDepth > 0))
      {
        nestedDepth--;
      }
    }
    // Closers are appended grouped by kind, not in reverse nesting order: two open EmptyText
    // levels and one open DefaultDialog level yield two first-kind closers followed by one
    // third-kind closer.
    for (
    int i = 0;
    i < groupDepth;
    i++)
    {
      text += StringLookup.GetString(-1399669886);
    }
    for (
    int i = 0;
    i < blockDepth;
    i++)
    {
      text += StringLookup.GetString(-1399676864);
    }
    for (
    int i = 0;
    i < nestedDepth;
    i++)
    {
      text += StringLookup.GetString(-1399410867);
    }
    return text;
  }
  /// <summary>
  /// The owner's GetFirst value is used as a character offset into text, and the segment ends at
  /// the last character of the last token's name.
  /// </summary>
  private static ScanState CreateScanState(string text, NamedItem3 first, NamedItem3 last)
  {
    // Example: first token at offset 10 and a last token at offset 20 with a three-character name
    // give endIndex 22 and a substring of length 13 starting at 10.
    int endIndex = last.GetOwner().GetFirst() + last.GetName().Length - 1;
    string statementText = text.Substring(first.GetOwner().GetFirst(), endIndex - first.GetOwner().GetFirst() + 1);
    // A segment is dropped when its first and last tokens share the same GetSecond value and its
    // trimmed text starts with a fixed string.
    if ((first.GetOwner().GetSecond() == last.GetOwner().GetSecond()) && statementText.Trim().StartsWith(StringLookup.GetString(-1399813202)))
    {
      return null;
    }
    // The offset is passed unchanged, while the second and third owner values are each reduced by
    // one.
    return new ScanState(statementText, first.GetOwner().GetFirst(), first.GetOwner().GetSecond() - 1, first.GetOwner().GetThird() - 1);
  }
  /// <summary>
  /// Builds a new scanner with the same twelve rules on every call; MatchScanner decides how those
  /// rules are applied.
  /// </summary>
  private void Tokenize(string text)
  {
    MatchScanner scanner = new MatchScanner(new MatchRule2[]
    {
      new QuotedStringRule(),
      new NumberTokenizer(),
      new RegexTokenRule(),
      new PatternRoute(),
      new PatternRule3(),
      new LinePatternHandler(),
      new PatternRule2(),
      new PatternMatchRule(),
      new MatchRuleFactory(),
      new RegexRuleSet(),
      new SecondPatternRule(),
      new RegexTokenizer()
    });
    // Starting at -1 makes the first MoveNext land on index 0.
    position = -1;
    tokens = scanner.ScanMatches(text, false);
  }
  /// <summary>
  /// The cursor keeps moving even when it leaves the array; CurrentToken then returns null, so
  /// every type test on it is false.
  /// </summary>
  private bool MoveNext()
  {
    position++;
    return position < tokens.Length;
  }
  private bool MovePrevious()
  {
    position--;
    return position >= 0;
  }
  private void MoveToEnd()
  {
    // One past the end, so the first MovePrevious lands on the last token and an empty array makes
    // that first call return false.
    position = tokens.Length;
  }
  private void SavePosition()
  {
    savedPosition = position;
  }
  private void RestorePosition()
  {
    position = savedPosition;
  }
  private NamedItem3 CurrentToken()
  {
    if ((position < 0) || (position >= tokens.Length))
    {
      return null;
    }
    return tokens[position];
  }
}
internal sealed class QuotedTextMatcher : TextPatternMatcher
{
  public QuotedTextMatcher()
    : base(StringLookup.GetString(-1399396868), false)
  {
  }
  /// <summary>
  /// Keeps the full match text together with the first capture group's value.
  /// </summary>
  protected override NamedItem3 CreateResult(System.Text.RegularExpressions.Match match)
  {
    return new PayloadToken(match.Value, match.Groups[1].Value);
  }
}
/// <summary>
/// Folders arrive through LoadItems; ApplyChanges calls storage.DeleteRelation on each, then
/// CompleteLoad. LoadItems must run first, because until then folders is null and both ApplyChanges
/// and GetSelectedNames would throw.
/// </summary>
internal sealed class ActionQueueRunner : StatefulBase, IColumnSource, IPageActions
{
  private readonly IStorageService storage;
  private readonly IErrorLogger2 errorLogger;
  private System.Collections.Generic.List<IFolderView> folders;
  public ActionQueueRunner(IStorageService storage, IErrorLogger2 errorLogger)
  {
    if (storage == null)
    {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399421015));
    }
    if (errorLogger == null)
    {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399420996));
    }
    this.storage = storage;
    this.errorLogger = errorLogger;
  }
  public void LoadItems(System.Collections.Generic.IEnumerable<IFolderView> items)
  {
    // Copies the sequence into a new list, so later changes to the caller's collection are not
    // seen here.
    folders = new System.Collections.Generic.List<IFolderView>(items);
    NotifyIfReady();
  }
  public override void ApplyChanges()
  {
    foreach (IFolderView folder
    in folders)
    {
      // Each folder's failure is shown through the error logger and the loop moves on, so one
      // failure does not stop the rest and CompleteLoad still runs.
      try
      {
        storage.DeleteRelation(folder);
      }
      catch (System.Exception ex)
      {
        errorLogger.ShowError(ex);
      }
    }
    CompleteLoad();
  }
  protected override bool CanRefresh()
  {
    return true;
  }
  public System.Collections.Generic.IEnumerable<string> GetSelectedNames()
  {
    // Select is deferred but holds the list object current at this call, so a later LoadItems,
    // which assigns a new list, is not reflected in an enumerable already returned.
    return System.Linq.Enumerable.Select(folders, folder => folder.GetTooltip());
  }
}
/// <summary>
/// Start records the first query and target table and returns at once while Run works on a
/// thread-pool task; after each query the completed handler supplies the next pair through out
/// parameters, and the job stops when it supplies an empty query. Status, errors and progress go
/// out through statusChanged, and progressStarted receives each row counter before copying starts.
/// </summary>
internal sealed class ImportJob
{
  private ItemHandler5 statusChanged;
  private FileChoiceHandler completed;
  private DocumentHandler progressStarted;
  private readonly DataSource source;
  private readonly IFileManager target;
  private readonly bool replaceExisting;
  private readonly int batchSize;
  private string query;
  private string tableName;
  /// <summary>
  /// Volatile because Cancel writes cancelRequested from another thread while CopyRows polls it
  /// between rows.
  /// </summary>
  private volatile bool isRunning;
  private volatile bool cancelRequested;
  private bool wasCancelled;
  private bool hasFailed;
  private long totalRows;
  private readonly System.Random random;
  /// <summary>
  /// 900 milliseconds, the minimum gap between intermediate progress reports.
  /// </summary>
  private readonly System.TimeSpan progressInterval = new System.TimeSpan(0, 0, 0, 0, 900);
  public ImportJob(DataSource source, IFileManager target, bool replaceExisting, int batchSize)
  {
    this.source = source ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399678999));
    this.target = target ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399678980));
    this.replaceExisting = replaceExisting;
    this.batchSize = batchSize;
    random = new System.Random();
  }
  public void Start(string query, string tableName)
  {
    this.query = query;
    this.tableName = tableName;
    System.Threading.Tasks.Task.Factory.StartNew(Run);
  }
  public void Cancel()
  {
    cancelRequested = true;
  }
  /// <summary>
  /// An existing table with replaceExisting false raises MessageException, which Run catches and
  /// reports as an error; with replaceExisting true the table is removed before it is recreated
  /// from the reader's schema.
  /// </summary>
  private void RunImport()
  {
    ReportStatus(StringLookup.GetString(-1399679225) + query + StringLookup.GetString(-1399679202) + tableName + StringLookup.GetString(-1399669951));
    if (target.Contains(tableName))
    {
      if (!replaceExisting)
      {
        throw new MessageException(TextHelpers2.CapitalizeFirst(target.GetSuffix()) + StringLookup.GetString(-1399679199) + tableName + StringLookup.GetString(-1399680731));
      }
      target.Remove(tableName);
    }
    // The query is passed to both calls: the return value of the first becomes the total used by
    // progress reports, and the second supplies the rows.
    totalRows = source.ExecuteNonQuery(query);
    System.Data.IDataReader reader = source.ExecuteReader(query);
    try
    {
      System.Data.DataTable schema = reader.GetSchemaTable();
      IRowCounter rowCounter = target.Fill(tableName, schema);
      progressStarted?.Invoke(rowCounter);
      CopyRows(reader, rowCounter);
    }
    finally
    {
      // The reader is closed even when Fill, a handler or the copy throws.
      reader.Close();
    }
  }
  private void CopyRows(System.Data.IDataReader reader, IRowCounter rowCounter)
  {
    int rowsInBatch;
    System.DateTime lastReport = System.DateTime.Now;
    rowsInBatch = 0;
    rowCounter.SetBatchSize(batchSize);
    // The cancel check runs after Read has already advanced, so the row read at that moment is not
    // loaded.
    while (reader.Read())
    {
      if (cancelRequested)
      {
        wasCancelled = true;
        break;
      }
      rowCounter.LoadFromReader(reader);
      rowsInBatch++;
      // Progress is checked only at batch boundaries: with batchSize 100, a report is sent after
      // row 100, 200 and so on, but only once 900 ms have passed since the last one. A batchSize
      // of zero or less never equals the count, which is at least one after the increment, so only
      // the final report is sent.
      if (rowsInBatch == batchSize)
      {
        rowsInBatch = 0;
        if ((System.DateTime.Now - lastReport) >= progressInterval)
        {
          ReportProgress(rowCounter.GetRowsFailed());
          lastReport = System.DateTime.Now;
        }
      }
    }
    // Passes the cancel outcome to the counter before the final progress report and summary
    // message.
    rowCounter.SetAutoCommit(wasCancelled);
    ReportProgress(rowCounter.GetRowsFailed());
    string outcome = !wasCancelled ? StringLookup.GetString(-1399679190) : StringLookup.GetString(-1399671569);
    string message;
    // The skipped count appears in the summary only when it is nonzero; the failed count is
    // included only in that variant too.
    if (rowCounter.GetRowsSkipped() != 0)
    {
      message = StringLookup.GetString(-1399669951) + query + StringLookup.GetString(-1399679174) + outcome + StringLookup.GetString(-1399679156) + rowCounter.GetRowsFailed() + StringLookup.GetString(-1399679147) + rowCounter.GetRowsWritten() + StringLookup.GetString(-1399679116) + rowCounter.GetRowsSkipped() + StringLookup.GetString(-1399668784);
    }
    else
    {
      message = StringLookup.GetString(-1399669951) + query + StringLookup.GetString(-1399679174) + outcome + StringLookup.GetString(-1399679156) + rowCounter.GetRowsWritten() + StringLookup.GetString(-1399679861);
    }
    ReportStatus(message);
  }
  private void ReportStatus(string message)
  {
    statusChanged?.Invoke(ImportRequest.FromPath(message));
  }
  private void ReportError(string message)
  {
    statusChanged?.Invoke(ImportRequest.WithLabelAndPath(query, message));
  }
  private void ReportProgress(int rowCount)
  {
    statusChanged?.Invoke(ImportRequest.CreateRange(query, rowCount, totalRows));
  }
  public string GetQuery()
  {
    return query;
  }
  public bool HasFailed()
  {
    return hasFailed;
  }
  public bool WasCancelled()
  {
    return wasCancelled;
  }
  /// <summary>
  /// Lock-free subscribe: the combined delegate is published only if the field still holds the
  /// value it was built from; otherwise the loop retries with the newer value. The three
  /// unsubscribe and other subscribe methods use the same loop with Delegate.Remove or
  /// Delegate.Combine.
  /// </summary>
  public void SubscribeStatus(ItemHandler5 handler)
  {
    ItemHandler5 current = statusChanged;
    ItemHandler5 previous;
    do
    {
      previous = current;
      ItemHandler5 combined = (ItemHandler5) System.Delegate.Combine(previous, handler);
      current = System.Threading.Interlocked.CompareExchange(ref statusChanged, combined, previous);
    }
    while (current != previous);
  }
  public void UnsubscribeStatus(ItemHandler5 handler)
  {
    ItemHandler5 current = statusChanged;
    ItemHandler5 previous;
    do
    {
      previous = current;
      ItemHandler5 remaining = (ItemHandler5) System.Delegate.Remove(previous, handler);
      current = System.Threading.Interlocked.CompareExchange(ref statusChanged, remaining, previous);
    }
    while (current != previous);
  }
  public void SubscribeCompleted(FileChoiceHandler handler)
  {
    FileChoiceHandler current = completed;
    FileChoiceHandler previous;
    do
    {
      previous = current;
      FileChoiceHandler combined = (FileChoiceHandler) System.Delegate.Combine(previous, handler);
      current = System.Threading.Interlocked.CompareExchange(ref completed, combined, previous);
    }
    while (current != previous);
  }
  public void UnsubscribeCompleted(FileChoiceHandler handler)
  {
    FileChoiceHandler current = completed;
    FileChoiceHandler previous;
    do
    {
      previous = current;
      FileChoiceHandler remaining = (FileChoiceHandler) System.Delegate.Remove(previous, handler);
      current = System.Threading.Interlocked.CompareExchange(ref completed, remaining, previous);
    }
    while (current != previous);
  }
  public void SubscribeProgress(DocumentHandler handler)
  {
    DocumentHandler current = progressStarted;
    DocumentHandler previous;
    do
    {
      previous = current;
      DocumentHandler combined = (DocumentHandler) System.Delegate.Combine(previous, handler);
      current = System.Threading.Interlocked.CompareExchange(ref progressStarted, combined, previous);
    }
    while (current != previous);
  }
  public void UnsubscribeProgress(DocumentHandler handler)
  {
    DocumentHandler current = progressStarted;
    DocumentHandler previous;
    do
    {
      previous = current;
      DocumentHandler remaining = (DocumentHandler) System.Delegate.Remove(previous, handler);
      current = System.Threading.Interlocked.CompareExchange(ref progressStarted, remaining, previous);
    }
    while (current != previous);
  }
  /// <summary>
  /// Waits a random 10 to 99 milliseconds before its first use of the source.
  /// </summary>
  private void Run()
  {
    System.Threading.Thread.Sleep(random.Next(10, 100));
    bool isOpen = false;
    try
    {
      // The loop continues as long as the completed handler keeps supplying non-empty queries, and
      // the source opened for the first query is reused by later ones.
      while (query != string.Empty)
      {
        // Flags are reset per query, so HasFailed and WasCancelled describe only the latest query.
        cancelRequested = false;
        wasCancelled = false;
        hasFailed = false;
        isRunning = true;
        try
        {
          if (!isOpen)
          {
            source.Open2();
            isOpen = true;
          }
          RunImport();
        }
        catch (System.Exception ex)
        {
          // Any exception from opening or importing is reported for this query and marks it
          // failed; the loop then still asks for the next query.
          ReportError(StringLookup.GetString(-1399669951) + query + StringLookup.GetString(-1399679174) + ex.Message);
          hasFailed = true;
        }
        // Without a completed handler the job runs a single query; the finally block still closes
        // the source.
        if (completed == null)
        {
          return;
        }
        completed.Invoke(this, out query, out tableName);
      }
    }
    finally
    {
      // Close2 is called only if Open2 succeeded, so a failed open is not followed by a close.
      if (isOpen)
      {
        source.Close2();
      }
    }
  }
}
/// <summary>
/// Each override returns a fixed StringLookup value; GetPassword and GetDataFileName share one
/// lookup key, as do GetPath and GetTempPath.
/// </summary>
internal abstract class TypeNameProvider : ApplicationInfo, ITextProvider2, ISettingsProvider
{
  protected TypeNameProvider()
  {
  }
  public override string GetProductName()
  {
    return StringLookup.GetString(-1399707958);
  }
  public override string GetPassword()
  {
    return StringLookup.GetString(-1399707929);
  }
  public override string GetCachePath()
  {
    return StringLookup.GetString(-1399708153);
  }
  public override string GetPath()
  {
    return StringLookup.GetString(-1399708078);
  }
  public override string GetLocale()
  {
    return StringLookup.GetString(-1399708041);
  }
  protected override string GetDataFileName()
  {
    return StringLookup.GetString(-1399707929);
  }
  public override string GetUserName()
  {
    return StringLookup.GetString(-1399707747);
  }
  public override string GetTempPath()
  {
    return StringLookup.GetString(-1399708078);
  }
  public override string GetFooterText()
  {
    return StringLookup.GetString(-1399707721);
  }
  public override string GetTitle()
  {
    return StringLookup.GetString(-1399707667);
  }
  public override string GetVersionLabel()
  {
    return StringLookup.GetString(-1399707894);
  }
  public override string GetDescription2()
  {
    return StringLookup.GetString(-1399707852);
  }
  public string GetFirstText()
  {
    return StringLookup.GetString(-1399707815);
  }
  public string GetSecondText()
  {
    return StringLookup.GetString(-1399707793);
  }
  public override string GetTheme()
  {
    return StringLookup.GetString(-1399708498);
  }
}
internal sealed class ContextualException : StoreException3
{
  /// <summary>
  /// The message joins the context, a fixed separator and inner.Message, so a null inner throws
  /// NullReferenceException while the base arguments are built.
  /// </summary>
  public ContextualException(string context, System.Exception inner)
    : base(context + StringLookup.GetString(-1399676686) + inner.Message, inner)
  {
  }
}
internal sealed class ItemEventForwarder : IPageMapper
{
  private readonly RegistryBase registry;
  public ItemEventForwarder(RegistryBase registry)
  {
    if (registry == null)
    {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399414959));
    }
    this.registry = registry;
  }
  /// <summary>
  /// Only IFolderView nodes are passed to registry.Accept; any other node is ignored.
  /// </summary>
  public void MapRecord(INodeBase node, MenuNode menuNode)
  {
    if (node is IFolderView)
    {
      IFolderView folder = (IFolderView)node;
      registry.Accept(folder);
      return;
    }
  }
}
internal sealed class ReferenceMatcher : TextPatternMatcher
{
  public ReferenceMatcher()
    : base(StringLookup.GetString(-1399440703), false)
  {
  }
  protected override NamedItem3 CreateResult(System.Text.RegularExpressions.Match match)
  {
    // Groups 1 and 3 give the two names; group 2 is not read.
    string tableName = UnescapeName(match.Groups[1].Value);
    string columnName = UnescapeName(match.Groups[3].Value);
    return new TableColumnMapping(match.Value, tableName, columnName);
  }
  /// <summary>
  /// Null or empty names are returned as they are, which also keeps Replace from running on null.
  /// </summary>
  private static string UnescapeName(string name)
  {
    if (string.IsNullOrEmpty(name))
    {
      return name;
    }
    // Six replacements run in sequence, so text produced by an earlier one can be matched by a
    // later one; two pairs of source strings share one replacement each.
    return name.Replace(StringLookup.GetString(-1399440894), StringLookup.GetString(-1399723740)).Replace(StringLookup.GetString(-1399440876), StringLookup.GetString(-1399714056)).Replace(StringLookup.GetString(-1399440866), StringLookup.GetString(-1399411690)).Replace(StringLookup.GetString(-1399440864), StringLookup.GetString(-1399411690)).Replace(StringLookup.GetString(-1399440854), StringLookup.GetString(-1399684180)).Replace(StringLookup.GetString(-1399440836), StringLookup.GetString(-1399684180));
  }
}
internal sealed class StatementFormatter : DescriptorBase
{
  public StatementFormatter()
  {
  }
  internal override string FormatName(string statement)
  {
    // Strips any trailing mix of spaces, CR, LF, tabs and semicolons before appending the fixed
    // suffix, so "x ;\r\n" becomes "x" followed by that suffix.
    return statement.TrimEnd(new char[]
    {
      ' ', '\r', '\n', '\t', ';'
    }) + StringLookup.GetString(-1399404791);
  }
  internal override bool IsEnabled()
  {
    return false;
  }
}
internal sealed class ProcessException : System.Exception
{
  public ProcessException(string message)
    : base(message)
  {
  }
}
internal sealed class PerformanceSample
{
  private readonly System.DateTime timestamp;
  private long reads;
  private long writes;
  private long seeks;
  private long flushes;
  private long allocations;
  private long frees;
  private long commits;
  private long rollbacks;
  private long locks;
  private long waits;
  private long retries;
  private long timeouts;
  internal PerformanceSample(System.DateTime timestamp)
  {
    this.timestamp = timestamp;
  }
  /// <summary>
  /// The returned sample keeps this sample's timestamp and copies commits, rollbacks and locks as
  /// absolute values; the other nine counters become per-second rates since previous.
  /// </summary>
  internal PerformanceSample ComputeRates(PerformanceSample previous)
  {
    PerformanceSample sample = new PerformanceSample(GetTimestamp());
    sample.SetCommits(GetCommits());
    sample.SetRollbacks(GetRollbacks());
    sample.SetLocks(GetLocks());
    PerformanceSample rates = sample;
    System.TimeSpan elapsed = GetTimestamp() - previous.GetTimestamp();
    double seconds = elapsed.TotalSeconds;
    // When the elapsed time is zero or negative the nine rate fields stay zero.
    if ((seconds > 0d) && !double.IsNaN(seconds))
    {
      // Example: 1500 reads now, 500 before and 2 seconds apart give (1500 - 500) / 2 = 500;
      // fractions are truncated toward zero and a falling counter yields a negative rate.
      rates.SetReads((long) ((GetReads() - previous.GetReads()) / seconds));
      rates.SetWrites((long) ((GetWrites() - previous.GetWrites()) / seconds));
      rates.SetSeeks((long) ((GetSeeks() - previous.GetSeeks()) / seconds));
      rates.SetFlushes((long) ((GetFlushes() - previous.GetFlushes()) / seconds));
      rates.SetAllocations((long) ((GetAllocations() - previous.GetAllocations()) / seconds));
      rates.SetFrees((long) ((GetFrees() - previous.GetFrees()) / seconds));
      rates.SetWaits((long) ((GetWaits() - previous.GetWaits()) / seconds));
      rates.SetRetries((long) ((GetRetries() - previous.GetRetries()) / seconds));
      rates.SetTimeouts((long) ((GetTimeouts() - previous.GetTimeouts()) / seconds));
    }
    return rates;
  }
  internal System.DateTime GetTimestamp()
  {
    return timestamp;
  }
  internal long GetReads()
  {
    return reads;
  }
  internal void SetReads(long value)
  {
    reads = value;
  }
  internal long GetWrites()
  {
    return writes;
  }
  internal void SetWrites(long value)
  {
    writes = value;
  }
  internal long GetSeeks()
  {
    return seeks;
  }
  internal void SetSeeks(long value)
  {
    seeks = value;
  }
  internal long GetFlushes()
  {
    return flushes;
  }
  internal void SetFlushes(long value)
  {
    flushes = value;
  }
  internal long GetAllocations()
  {
    return allocations;
  }
  internal void SetAllocations(long value)
  {
    allocations = value;
  }
  internal long GetFrees()
  {
    return frees;
  }
  internal void SetFrees(long value)
  {
    frees = value;
  }
  internal long GetCommits()
  {
    return commits;
  }
  internal void SetCommits(long value)
  {
    commits = value;
  }
  internal long GetRollbacks()
  {
    return rollbacks;
  }
  internal void SetRollbacks(long value)
  {
    rollbacks = value;
  }
  internal long GetLocks()
  {
    return locks;
  }
  internal void SetLocks(long value)
  {
    locks = value;
  }
  internal long GetWaits()
  {
    return waits;
  }
  internal void SetWaits(long value)
  {
    waits = value;
  }
  internal long GetRetries()
  {
    return retries;
  }
  internal void SetRetries(long value)
  {
    retries = value;
  }
  internal long GetTimeouts()
  {
    return timeouts;
  }
  internal void SetTimeouts(long value)
  {
    timeouts = value;
  }
}
internal sealed class ScriptException : System.Exception
{
  internal ScriptException(string message)
    : base(message)
  {
  }
}
internal sealed class PipelineNode : OwnedItemBase, IIndexProvider
{
  /// <summary>
  /// Static, so one loaded bitmap is shared by every PipelineNode.
  /// </summary>
  private static System.Drawing.Bitmap cachedImage;
  internal PipelineNode(IDocumentEntry document)
    : base(StringLookup.GetString(-1399450318), document)
  {
  }
  public override EntityBase GetMenu()
  {
    return null;
  }

  /// <summary>
  /// Builds a fresh list of eight entries on each call, three of them marked selected before they
  /// are added.
  /// </summary>
  protected override ItemList GetDataSource()
  {
    ToolDescriptor toolItem = new ToolDescriptor();
    toolItem.SetSelected(true);
    DefaultLabelRule labelItem = new DefaultLabelRule();
    labelItem.SetSelected(true);
    SaveShortcutItem saveItem = new SaveShortcutItem();
    saveItem.SetSelected(true);
    return new ItemList(new MenuNode[]
    {
      new NewItemCommand2(),
      toolItem,
      new ImageDescriptor2(),
      labelItem,
      saveItem,
      new StaticImageItem(),
      new IconTitleItem(),
      ItemFactory.CreateBozItem()
    });
  }
  public System.Collections.Generic.IEnumerable<ElementDescriptor> GetIndexes()
  {
    return ElementHelpers.BuildChildEntries(this, StringLookup.GetString(-1399657168));
  }
  public override string GetTooltip()
  {
    return StringLookup.GetString(-1399450302);
  }
  public override System.Drawing.Image GetImage()
  {
    if (cachedImage == null)
    {
      cachedImage = ImageResources7.LoadBitmap22();
    }
    return cachedImage;
  }
}
internal sealed class DefaultNode : MenuNode
{
  internal DefaultNode()
    : base(StringLookup.GetString(-1399416390))
  {
  }
  /// <summary>
  /// Calls the loader on every request, unlike PipelineNode, which keeps its bitmap.
  /// </summary>
  public override System.Drawing.Image GetImage()
  {
    return ImageResources7.LoadBitmap14();
  }
  public override string Title()
  {
    return StringLookup.GetString(-1399416336);
  }
}
internal sealed class ResultForwarder : IPageMapper
{
  private readonly ITextItemWriter writer;
  public ResultForwarder(ITextItemWriter writer)
  {
    if (writer == null)
    {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399415527));
    }
    this.writer = writer;
  }
  public void MapRecord(INodeBase node, MenuNode menuNode)
  {
    IDocumentEntry document = ElementHelpers.AsElementNode(node);
    // Only IUserEditor nodes supply a tooltip; every other node is written with an empty string.
    string tooltip = node is IUserEditor ? ((IUserEditor)node).GetTooltip() : string.Empty;
    writer.WriteItem(document, tooltip);
  }
}
