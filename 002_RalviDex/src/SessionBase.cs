/*
 * Keeps a session of text items (ScriptReference, keyed by Id) and named entries (ValueDescriptor,
 * keyed by sort order), and exposes the commands and notifications a view binds to. An entry is
 * bound to the item whose Id equals its sort order. Reset loads both lists from the subclass, and
 * selection and text changes rerun UpdateCommands. Run picks a mode: the item with Id int.MaxValue
 * is an end marker that feeds the file named by InputPath to a CommandPump; otherwise the search
 * text or the current text is scanned by TryScan and passed to ShowMatches. BeginOperation and
 * FinishOperation bracket each run, and Execute saves both lists, deactivates commands and drops
 * all subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

internal abstract class SessionBase : CommandBase2, IPageEditor, IDataNode
{
    /// <summary>
    /// Command slots that the constructor fills, each a StateNotifier around one handler. Callers
    /// reach them through the matching accessor, and UpdateCommands sets their state.
    /// </summary>
    private IEditorState saveCommand;
    private readonly IEditorState replaceCommand;
    private readonly IEditorState findAtCaretCommand;
    private readonly IEditorState findPreviousCommand;
    private IEditorState reloadCommand;
    private IEditorState saveFileCommand;
    private IEditorState saveAsCommand;
    private IEditorState stopCommand;
    private IEditorState newItemCommand;
    private IEditorState deleteCommand;
    private IEditorState addEntryCommand;
    private IEditorState removeEntryCommand;
    /// <summary>
    /// Holds the path that a run from the end marker reads. Its change handler reruns
    /// UpdateCommands, because the save command's condition depends on it.
    /// </summary>
    private readonly TextObservable inputPath;
    /// <summary>
    /// When this is true, RunFromFile also creates the file named by StatusField as the pump's
    /// output, and UpdateCommands enables StatusField to match.
    /// </summary>
    private readonly BoolSetting writeOutput;
    private readonly TextObservable statusField;
    private readonly BoolSetting lockedFlag;
    private readonly TextObservable messageField;
    private IEditorState revertCommand;
    /// <summary>
    /// The anchor is set by SetSearchRange together with searchText. The caret is set by
    /// SetCaretRange, and FindMatchAtCaret reads its offset and line.
    /// </summary>
    private Coordinates anchorRange;
    private Coordinates caretRange;
    private PathHandler2 operationStarted;
    private CancelHandler completed;
    private ExitHandler3 contentChanged;
    private StringHandler3 errorRaised;
    private StringNotifyHandler infoRaised;
    private ResultHandler2 resultFound;
    private NamedCountHandler progressChanged;
    private ClosedCallback indexChanged;
    private EndMarkerHandler endMarkerAdded;
    private PageLogWriter itemAdded;
    private PageDeleteHandler itemDeleted;
    private ChangeHandler2 itemRenamed;
    private ClearedHandler cleared;
    private LogHandler2 entryAdded;
    private LevelHandler entryRemoved;
    /// <summary>
    /// Mode flags set by Run, RunFindAll and RunFindOne before a run starts. FinishOperation and
    /// Stop read IsOnEndMarker, and subclasses can read all three to tell which kind of run is
    /// finishing.
    /// </summary>
    protected bool IsFindAll;
    protected bool IsFindOne;
    protected bool IsOnEndMarker;
    private readonly INodeView nodeView;
    private readonly IAffixSettings connectionSettings;
    private readonly IPageSettings2 pageSettings;
    private readonly IPageTextWriter textWriter;
    private readonly IValueReader valueReader;
    private readonly IErrorLogger2 errorLogger;
    private readonly ISchemaLookup schemaLookup;
    private readonly IPageInfo pageInfo;
    private readonly IRenameable2 renameable;
    /// <summary>
    /// Marked volatile so that a read in IsRunning, CanEdit or UpdateCommands sees the latest write
    /// made by BeginOperation or FinishOperation on any thread.
    /// </summary>
    private volatile bool running;
    private TimeSpan elapsed;
    /// <summary>
    /// Holds the Id of the selected item, not its position in the list. It is -1 until Reset
    /// selects something, and int.MaxValue while the end marker is selected.
    /// </summary>
    private int selectedIndex;
    /// <summary>
    /// Items in display order. RemoveItem keeps at least one, and Id int.MaxValue is reserved for
    /// the end marker.
    /// </summary>
    private readonly List<ScriptReference> files;
    /// <summary>
    /// Entries looked up by GetSortOrder. An entry whose sort order equals an item Id supplies that
    /// item's displayed name and marks the item as bound.
    /// </summary>
    private readonly List<ValueDescriptor> entries;
    private DateTime startTime;
    private string searchText;
    /// <summary>
    /// A new source is created by each RunFromFile. Stop cancels it when the last run came from the
    /// end marker.
    /// </summary>
    private CancellationTokenSource cancellation;

    /// <summary>
    /// Hooks the subclass supplies: the initial lists for Reset, persistence for Execute, scanning
    /// and display for searches, and the pump for file runs.
    /// </summary>
    protected abstract IEnumerable<ScriptReference> GetFiles();
    protected abstract IEnumerable<ValueDescriptor> GetEntries();
    protected abstract void RunOperation();
    protected abstract void SaveFiles(IList<ScriptReference> fileList);
    protected abstract void SaveEntries(IList<ValueDescriptor> entryList);
    protected abstract void ShowMatches(IList<ScanState> matches);
    protected abstract bool TryScan(string text, out IList<ScanState> matches);
    protected abstract void ResetDisplay();
    protected abstract CommandPump CreatePump(StreamReader reader, StreamWriter writer);
    protected abstract void OnFinished();
    public abstract bool IsNamed();
    public abstract string DisplayName();
    public abstract int MaxItems();

    /// <summary>
    /// Stores the nine dependencies, creates the empty lists and builds all thirteen commands, the
    /// two change-tracked settings and the three text fields.
    /// </summary>
    protected SessionBase(INodeView nodeView, IAffixSettings connectionSettings, IPageSettings2 pageSettings, IPageTextWriter textWriter, IValueReader valueReader, IErrorLogger2 errorLogger, ISchemaLookup schemaLookup, IPageInfo pageInfo, IRenameable2 renameable)
    {
        // Every dependency is required. The parameter name passed to each exception comes from
        // StringLookup.
        if (nodeView == null) { throw new ArgumentNullException(StringLookup.GetString(-1399682639)); }
        if (connectionSettings == null) { throw new ArgumentNullException(StringLookup.GetString(-1399682620)); }
        if (pageSettings == null) { throw new ArgumentNullException(StringLookup.GetString(-1399682609)); }
        if (textWriter == null) { throw new ArgumentNullException(StringLookup.GetString(-1399682606)); }
        if (valueReader == null) { throw new ArgumentNullException(StringLookup.GetString(-1399682587)); }
        if (errorLogger == null) { throw new ArgumentNullException(StringLookup.GetString(-1399682584)); }
        if (schemaLookup == null) { throw new ArgumentNullException(StringLookup.GetString(-1399682573)); }
        if (pageInfo == null) { throw new ArgumentNullException(StringLookup.GetString(-1399682810)); }
        if (renameable == null) { throw new ArgumentNullException(StringLookup.GetString(-1399682807)); }
        this.nodeView = nodeView;
        this.connectionSettings = connectionSettings;
        this.pageSettings = pageSettings;
        this.textWriter = textWriter;
        this.valueReader = valueReader;
        this.errorLogger = errorLogger;
        this.schemaLookup = schemaLookup;
        this.pageInfo = pageInfo;
        this.renameable = renameable;
        files = new List<ScriptReference>();
        entries = new List<ValueDescriptor>();
        // No item has Id -1, so SelectedFile finds nothing until Reset selects an item.
        selectedIndex = -1;
        searchText = string.Empty;
        SetAnchor(Coordinates.Empty);
        SetCaret(Coordinates.Empty);
        // The save command runs Run, which chooses between a file run, a find-all and a scan of
        // the current text.
        SetSaveCommand(new StateNotifier(new PageEndHandler(Run)));
        replaceCommand = new StateNotifier(new PageEndHandler(RunFindAll));
        findAtCaretCommand = new StateNotifier(new PageEndHandler(RunFindOne));
        SetStopCommand(new StateNotifier(new PageEndHandler(Stop)));
        findPreviousCommand = new StateNotifier(new PageEndHandler(ShowEndMarker));
        // Reload reads the selected item's file into a new item rather than overwriting the
        // selected one. TryParse may rewrite the path, and a false result aborts quietly.
        SetReloadCommand(new StateNotifier(new PageEndHandler(() =>
        {
            var path = SelectedFile().FilePath();
            if (!connectionSettings.TryParse(ref path))
            {
                return;
            }
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (var reader = new StreamReader(stream, true))
            {
                var text = reader.ReadToEnd();
                // Text over 100000 characters is not loaded into an item. Instead its path goes
                // into InputPath and the end marker is selected, so the next Run streams the file
                // from disk through RunFromFile.
                if (text.Length > 100000)
                {
                    textWriter.ShowMessage(StringLookup.GetString(-1399681222), StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
                    InputPath().SetValue(path);
                    ShowEndMarker();
                    return;
                }
                // The new item takes the next free Id and is selected; the item that was reloaded
                // stays in the list unchanged.
                AddFile(new ScriptReference(NextIndex(), text, path), true);
            }
        })));
        SetSaveFileCommand(new StateNotifier(new PageEndHandler(Save)));
        SetSaveAsCommand(new StateNotifier(new PageEndHandler(SaveAs)));
        SetNewItemCommand(new StateNotifier(new PageEndHandler(AddItem)));
        SetDeleteCommand(new StateNotifier(new PageEndHandler(() =>
        {
            RemoveItem(selectedIndex);
        })));
        SetRevertCommand(new StateNotifier(new PageEndHandler(ResetDisplay)));
        SetAddEntryCommand(new StateNotifier(new PageEndHandler(SaveEntry)));
        SetRemoveEntryCommand(new StateNotifier(new PageEndHandler(DeleteEntry)));
        // Both change handlers only rerun UpdateCommands, since the save command depends on
        // InputPath and StatusField's enabled state depends on WriteOutput.
        inputPath = new TextObservable();
        InputPath().AddChangedHandler(new ValueChangedHandler<string>(OnInputPathChanged));
        writeOutput = new BoolSetting();
        WriteOutput().AddChangedHandler(new ValueChangedHandler<bool>(OnWriteOutputChanged));
        statusField = new TextObservable();
        // LockedFlag starts true. Within this class it is only deactivated again, in Execute.
        lockedFlag = new BoolSetting(true);
        messageField = new TextObservable(StringLookup.GetString(-1399682788));
    }

    /// <summary>
    /// Removes the item with the given Id after any confirmation it needs, then moves the selection
    /// if the removed item was the selected one.
    /// </summary>
    public void RemoveItem(int index)
    {
        var file = FindFile(index);
        var position = files.IndexOf(file);
        // The last remaining item is never removed. This matches the DeleteCommand condition
        // files.Count > 1 in UpdateCommands.
        if (files.Count == 1) { return; }
        var entry = FindEntry(index);
        // For an item bound to an entry, text that differs from the entry is offered back to it.
        // Yes copies the item text into the entry, No drops the edits, Cancel aborts the removal,
        // and any other answer throws.
        if (entry != null)
        {
            if (file.Text != entry.GetDisplayName())
            {
                var message = StringLookup.GetString(-1399681330) + entry.GetServerName() + StringLookup.GetString(-1399681306);
                switch (schemaLookup.ResolveState(message))
                {
                    case CloseChoice.No:
                        break;
                    case CloseChoice.Yes:
                        entry.SetDisplayName(file.Text);
                        break;
                    case CloseChoice.Cancel:
                        return;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        else if (file.IsDirty() && file.HasFilePath())
        {
            // An unbound item asks only when it has unsaved changes and a path to save to.
            // ConfirmSave returns false only on Cancel, which aborts the removal.
            if (!ConfirmSave(file))
            {
                return;
            }
        }
        files.RemoveAt(position);
        itemDeleted.Invoke(index);
        // The selection moves to the item that slid into the removed position, or to the new last
        // item. Example: with Ids [1,2,3] and 3 selected at position 2, Count becomes 2, which is
        // not greater than 2, so Id 2 is selected. Removing 2 at position 1 instead selects 3.
        if (index == selectedIndex)
        {
            SelectedIndex(files.Count > position ? files[position].Id : files[files.Count - 1].Id);
        }
        UpdateCommands();
    }

    /// <summary>
    /// Asks whether to save the file. Yes writes it to its current path and No skips writing, and
    /// both let the caller go on; Cancel returns false so the caller stops, and any other answer
    /// throws.
    /// </summary>
    private bool ConfirmSave(ScriptReference file)
    {
        var message = StringLookup.GetString(-1399681506) + file.FilePath() + StringLookup.GetString(-1399681306);
        switch (schemaLookup.ResolveState(message))
        {
            case CloseChoice.Yes:
                {
                    SaveFile(file, false);
                    return true;
                }
            case CloseChoice.No:
                {
                    return true;
                }
            case CloseChoice.Cancel:
                {
                    return false;
                }
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Shows the item bound to an entry, selecting it if it exists. Otherwise it creates an item
    /// with the entry's sort order as Id and its display name as text, with no path. An index with
    /// no entry leaves entry null, so the next line throws NullReferenceException.
    /// </summary>
    public void OpenEntry(int index)
    {
        var entry = FindEntry(index);
        var file = FindFile(entry.GetSortOrder());
        if (file != null)
        {
            SelectedIndex(file.Id);
            return;
        }
        AddFile(new ScriptReference(entry.GetSortOrder(), entry.GetDisplayName(), string.Empty), true);
    }

    /// <summary>
    /// Records the search text and its anchor. An empty text disables ReplaceCommand and keeps Run
    /// out of find-all mode.
    /// </summary>
    public void SetSearchRange(string text, int x, int y, int z)
    {
        searchText = text;
        SetAnchor(new Coordinates(x, y, z));
        UpdateCommands();
    }

    /// <summary>
    /// A caret that is set enables FindAtCaretCommand, and FindMatchAtCaret reads this caret's
    /// offset and line.
    /// </summary>
    public void SetCaretRange(int x, int y, int z)
    {
        SetCaret(new Coordinates(x, y, z));
        UpdateCommands();
    }

    /// <summary>
    /// The inserted text becomes a new, selected item without a path.
    /// </summary>
    public void InsertText(string text)
    {
        AddFile(new ScriptReference(NextIndex(), text, string.Empty), true);
    }

    /// <summary>
    /// Loads entries before items so that AddFile can find each item's binding while the items are
    /// being added. It then selects one item and hands over to the base Reset.
    /// </summary>
    public override void Reset()
    {
        // Elapsed stays zero until the first run finishes.
        elapsed = TimeSpan.FromSeconds(0);
        foreach (var entry in GetEntries())
        {
            entries.Add(entry);
            entryAdded?.Invoke(entry.GetSortOrder(), entry.GetServerName(), entry.GetDisplayName());
        }
        foreach (var file in GetFiles())
        {
            // Items with a path are reread from disk. A read failure puts a message with the path
            // and the exception text into the item instead of throwing, and either way the item
            // starts with no unsaved changes.
            if (file.HasFilePath())
            {
                try
                {
                    file.Text = File.ReadAllText(file.FilePath());
                }
                catch (Exception ex)
                {
                    file.Text = $"{StringLookup.GetString(-1399681501)}{file.FilePath()}{StringLookup.GetString(-1399669951)}{StringLookup.GetString(-1399676686)}{ex.Message}";
                }
                file.SetDirty(false);
            }
            // Items are added unselected here; the selection is set once below.
            AddFile(file, false);
        }
        // When there is nothing to load, AddItem creates and selects a blank item, so the session
        // never starts empty.
        if (files.Count == 0)
        {
            AddItem();
        }
        else
        {
            SelectedIndex(files[0].Id);
        }
        UpdateCommands();
        base.Reset();
    }

    /// <summary>
    /// Offers to save each dirty item that has a path, and returns false as soon as one answer is
    /// Cancel. Items confirmed before that answer have already been written by then.
    /// </summary>
    protected override bool CanExecute()
    {
        foreach (var file in files)
        {
            if (file.HasFilePath() && file.IsDirty() && !ConfirmSave(file))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Persists entries and items, then shuts the session down: Stop, deactivation of all commands
    /// and observables, and release of every subscriber.
    /// </summary>
    protected override void Execute()
    {
        SaveEntries(entries);
        // The end marker, Id int.MaxValue, is left out of the list SaveFiles receives.
        SaveFiles(files.FindAll(file => file.Id != int.MaxValue));
        // Stop cancels a file run when the last run came from the end marker; otherwise it calls
        // the subclass's RunOperation.
        Stop();
        SaveCommand().Deactivate();
        ReplaceCommand().Deactivate();
        FindAtCaretCommand().Deactivate();
        StopCommand().Deactivate();
        FindPreviousCommand().Deactivate();
        ReloadCommand().Deactivate();
        SaveFileCommand().Deactivate();
        SaveAsCommand().Deactivate();
        NewItemCommand3().Deactivate();
        DeleteCommand().Deactivate();
        RevertCommand().Deactivate();
        AddEntryCommand().Deactivate();
        RemoveEntryCommand().Deactivate();
        // The observables are deactivated together with the commands. The handlers are nulled
        // last, so the null-conditional raisers no longer reach old subscribers.
        InputPath().Deactivate();
        WriteOutput().Deactivate();
        StatusField().Deactivate();
        LockedFlag().Deactivate();
        MessageField().Deactivate();
        operationStarted = null;
        completed = null;
        contentChanged = null;
        errorRaised = null;
        infoRaised = null;
        resultFound = null;
        progressChanged = null;
        indexChanged = null;
        endMarkerAdded = null;
        itemAdded = null;
        itemDeleted = null;
        itemRenamed = null;
        cleared = null;
        entryAdded = null;
        entryRemoved = null;
    }

    /// <summary>
    /// Recomputes command states from the selection, the current text, the search range, the caret
    /// and the running flag. It runs after every selection, text, range, setting and run-state
    /// change, so a new command condition belongs here to stay in step.
    /// </summary>
    protected virtual void UpdateCommands()
    {
        // Id int.MaxValue marks the end marker.
        bool onEndMarker = selectedIndex == int.MaxValue;
        // On the end marker the condition depends on InputPath().HasText(); on any other item it
        // needs nonempty text. Both cases also need CanEdit, so a running operation blocks a new
        // run.
        SaveCommand().SetLocked(
            (onEndMarker && !InputPath().HasText()
             || !onEndMarker && CurrentText() != string.Empty)
            && CanEdit());
        ReplaceCommand().SetLocked(!onEndMarker && searchText != string.Empty && CanEdit());
        FindAtCaretCommand().SetLocked(!onEndMarker && !CaretRange().IsUnset() && CanEdit());
        FindPreviousCommand().SetLocked(!onEndMarker);
        // The stop command's state follows the running flag directly.
        StopCommand().SetLocked(running);
        ReloadCommand().SetLocked(!onEndMarker);
        var saveFile = SaveFileCommand();
        var saveAs = SaveAsCommand();
        var canSave = !onEndMarker
                      && CurrentText() != string.Empty;
        // Save and save-as share one condition: an ordinary item with nonempty text.
        var canSaveFile = canSave;
        saveAs.SetLocked(canSave);
        saveFile.SetLocked(canSaveFile);
        // Same rule as RemoveItem, so the last item cannot be deleted.
        DeleteCommand().SetLocked(files.Count > 1);
        var hasEntry = FindEntry(selectedIndex) != null;
        // An entry can be added only for an ordinary, nonempty item that has no entry yet and no
        // file path.
        AddEntryCommand().SetLocked(!onEndMarker
                && CurrentText() != string.Empty
                && !hasEntry
                && !SelectedFile().HasFilePath());
        RemoveEntryCommand().SetLocked(
            !onEndMarker
            & hasEntry
        );
        // The save command's caption follows the mode Run will pick: end marker, IsNamed, or a
        // plain scan.
        if (onEndMarker)
        {
            SaveCommand().SetText(StringLookup.GetString(-1399681465));
        }
        else if (IsNamed())
        {
            SaveCommand().SetText(StringLookup.GetString(-1399681434));
        }
        else
        {
            SaveCommand().SetText(StringLookup.GetString(-1399681129));
        }
        // StatusField is editable only while WriteOutput is on, because RunFromFile reads it as
        // the output path only then.
        StatusField().SetEnabled(WriteOutput().GetValue());
    }

    /// <summary>
    /// Subclasses can add conditions. The base only forbids editing while an operation runs.
    /// </summary>
    protected virtual bool CanEdit()
    {
        return !running;
    }

    /// <summary>
    /// Ends a run started by BeginOperation. Running is cleared and elapsed recorded before
    /// UpdateCommands, so the commands unlock. OnFinished runs only for end-marker runs, and a
    /// nonempty message is reported as a result or an error before completed is raised. It is also
    /// the pump's finished callback.
    /// </summary>
    protected void FinishOperation(string message, bool isResult)
    {
        BeforeFinish();
        running = false;
        // Elapsed is wall-clock time measured with DateTime.Now from the startTime that
        // BeginOperation recorded.
        elapsed = DateTime.Now - startTime;
        UpdateCommands();
        if (IsOnEndMarker)
        {
            OnFinished();
        }
        if (message.Length != 0)
        {
            if (isResult)
            {
                RaiseResultFound(message);
            }
            else
            {
                RaiseError(message);
            }
        }
        completed?.Invoke();
    }

    /// <summary>
    /// Hook that runs first in FinishOperation, while running is still true.
    /// </summary>
    protected virtual void BeforeFinish()
    {
    }

    protected void RaiseResultFound(string message)
    {
        resultFound?.Invoke(message);
    }

    protected void RaiseProgress(string message, int count)
    {
        progressChanged?.Invoke(message, count);
    }

    protected void RaiseError(string message)
    {
        errorRaised?.Invoke(message);
    }

    protected void RaiseInfo(string message)
    {
        infoRaised?.Invoke(message);
    }

    /// <summary>
    /// Returns null when TryScan fails and ScanState.Empty when no match covers the caret. A match
    /// covering the caret offset is returned at once; otherwise the first match whose line range
    /// covers the caret line is kept.
    /// </summary>
    protected virtual ScanState FindMatchAtCaret()
    {
        if (!TryScan(CurrentText(), out IList<ScanState> matches))
        {
            return null;
        }
        var atColumn = ScanState.Empty;
        var atLine = ScanState.Empty;
        foreach (var match in matches)
        {
            // Offset test: the start must be at or before the caret, and start plus the length of
            // GetSourceName must be past it. Example: start 8, name length 5 and caret offset 10
            // give 8 <= 10 and 13 > 10, so this match wins.
            if (match.GetStartIndex() <= CaretRange().GetOffset() && match.GetStartIndex() + match.GetSourceName().Length > CaretRange().GetOffset())
            {
                atColumn = match;
                break;
            }
            if (ReferenceEquals(atLine, ScanState.Empty) && match.GetPosition() <= CaretRange().GetLine() && match.GetPosition() + TextHelpers2.CountOccurrences(match.GetSourceName()) - 1 >= CaretRange().GetLine())
            {
                atLine = match;
            }
        }
        if (ReferenceEquals(atColumn, ScanState.Empty))
        {
            return atLine;
        }
        return atColumn;
    }

    /// <summary>
    /// Starts an operation and scans the text. A failed scan ends it with no message, and an empty
    /// result ends it with an error message. On success this method does not call FinishOperation;
    /// the run stays open while ApplyMatches and ShowMatches take over.
    /// </summary>
    protected void SearchText(string text)
    {
        BeginOperation(StringLookup.GetString(-1399681110));
        if (!TryScan(text, out IList<ScanState> matches))
        {
            FinishOperation(string.Empty, false);
            return;
        }
        if (matches.Count == 0)
        {
            FinishOperation(StringLookup.GetString(-1399681078), false);
            return;
        }
        ApplyMatches(matches);
    }

    /// <summary>
    /// Rejects the whole set if any match reports GetIsComplete: it shows an error naming that
    /// match and ends the run. Otherwise nodeView.SaveItem is called with an empty string before
    /// ShowMatches receives the list.
    /// </summary>
    protected void ApplyMatches(IList<ScanState> matches)
    {
        foreach (var match in matches)
        {
            if (match.GetIsComplete())
            {
                errorLogger.ShowError(StringLookup.GetString(-1399681040) + match.GetSourceName());
                FinishOperation(string.Empty, false);
                return;
            }
        }
        nodeView.SaveItem(string.Empty);
        ShowMatches(matches);
    }

    protected void RaiseCleared()
    {
        cleared?.Invoke();
    }

    /// <summary>
    /// Sets running and the start time before UpdateCommands, so the commands lock for the run,
    /// then raises operationStarted with the message.
    /// </summary>
    protected void BeginOperation(string message)
    {
        running = true;
        startTime = DateTime.Now;
        UpdateCommands();
        operationStarted.Invoke(message);
    }

    /// <summary>
    /// Returns the next free Id, one more than the highest item Id or entry sort order, ignoring
    /// the end marker's int.MaxValue. Entries count too, so a new item cannot take a number an
    /// entry uses and inherit its binding. Example: items 1 and 3 plus the marker and an entry 5
    /// give 6; two empty lists give 1.
    /// </summary>
    private int NextIndex()
    {
        var highest = 0;
        foreach (var file in files)
        {
            if (file.Id != int.MaxValue && file.Id > highest)
            {
                highest = file.Id;
            }
        }
        foreach (var entry in entries)
        {
            if (entry.GetSortOrder() != int.MaxValue && entry.GetSortOrder() > highest)
            {
                highest = entry.GetSortOrder();
            }
        }
        return highest + 1;
    }

    /// <summary>
    /// Writes the item's text to its path. It asks for a path through pageSettings.ShowDialog when
    /// save-as is requested or the item has no path, and a false result from the dialog returns
    /// without writing.
    /// </summary>
    private void SaveFile(ScriptReference file, bool saveAs)
    {
        var path = file.FilePath();
        if (path == string.Empty | saveAs && !pageSettings.ShowDialog(ref path))
        {
            return;
        }
        // FileMode.Create replaces any existing file with the same path.
        using (var stream = new FileStream(path, FileMode.Create))
        using (var writer = new StreamWriter(stream))
        {
            writer.Write(file.Text);
        }
        // Describe is read before and after the save, so a change in the item's description is
        // reported. Items bound to an entry keep the entry's name and raise nothing.
        var name = file.Describe();
        file.SetDirty(false);
        if (file.FilePath() != path)
        {
            file.SetFilePath(path);
            // Captions show the file name, so they are refreshed only when the saved item is the
            // selected one.
            if (ReferenceEquals(file, SelectedFile()))
            {
                UpdateCaptions();
            }
        }
        if (file.Describe() != name && FindEntry(file.Id) == null)
        {
            itemRenamed.Invoke(file.Id, file.Describe(), false);
        }
    }

    /// <summary>
    /// Streams the file named by InputPath through the subclass's CommandPump, optionally writing
    /// to the file named by StatusField. Status text goes out through RaiseError. A failure to open
    /// either file ends the run, with the exception message reported as a result.
    /// </summary>
    private void RunFromFile()
    {
        BeginOperation(StringLookup.GetString(-1399681110));
        StreamWriter writer = null;
        StreamReader reader;
        try
        {
            RaiseError(StringLookup.GetString(-1399681878) + InputPath().GetValue() + StringLookup.GetString(-1399681862));
            reader = new StreamReader(new FileStream(InputPath().GetValue(), FileMode.Open, FileAccess.Read), true);
            RaiseError(StringLookup.GetString(-1399681836));
        }
        catch (Exception ex)
        {
            FinishOperation(ex.Message, true);
            return;
        }
        // Output is optional; when WriteOutput is false the pump receives a null writer.
        if (WriteOutput().GetValue())
        {
            try
            {
                RaiseError(StringLookup.GetString(-1399681825) + StatusField().GetValue() + StringLookup.GetString(-1399681816));
                writer = new StreamWriter(new FileStream(StatusField().GetValue(), FileMode.Create), Encoding.UTF8);
                RaiseError(StringLookup.GetString(-1399681836));
            }
            catch (Exception ex)
            {
                // The reader opened above is closed here, since no pump is created to receive it.
                reader.Close();
                FinishOperation(ex.Message, true);
                return;
            }
        }
        var pump = CreatePump(reader, writer);
        // The pump ends the run by calling FinishOperation. A fresh token source for each run
        // means Stop cancels only the current run.
        pump.AddFinished(new FlagHandler(FinishOperation));
        cancellation = new CancellationTokenSource();
        pump.Start(cancellation.Token);
    }

    /// <summary>
    /// Find-all scans the stored search text, not the selected item's text.
    /// </summary>
    private void RunFindAll()
    {
        IsFindAll = true;
        IsOnEndMarker = false;
        IsFindOne = false;
        SearchText(searchText);
    }

    /// <summary>
    /// Scans the current text and applies only the match at the caret. A failed scan and a caret
    /// outside every match end the run with different messages.
    /// </summary>
    private void RunFindOne()
    {
        IsFindOne = true;
        IsFindAll = false;
        IsOnEndMarker = false;
        BeginOperation(StringLookup.GetString(-1399681110));
        var match = FindMatchAtCaret();
        if (match == null)
        {
            FinishOperation(StringLookup.GetString(-1399682042), false);
            return;
        }
        if (ReferenceEquals(match, ScanState.Empty))
        {
            FinishOperation(StringLookup.GetString(-1399681610), false);
            return;
        }
        ApplyMatches(new ScanState[] { match });
    }

    /// <summary>
    /// During an end-marker run this cancels the pump's token; in the other modes it hands over to
    /// the subclass's RunOperation.
    /// </summary>
    private void Stop()
    {
        if (IsOnEndMarker)
        {
            cancellation?.Cancel();
            return;
        }
        RunOperation();
    }

    /// <summary>
    /// Creates a new, selected item holding DefaultText, with no path.
    /// </summary>
    private void AddItem()
    {
        AddFile(new ScriptReference(NextIndex(), DefaultText(), string.Empty), true);
    }

    protected virtual string DefaultText()
    {
        return string.Empty;
    }

    /// <summary>
    /// Appends an item and announces it. A bound item is announced with its entry's server name and
    /// true, an unbound one with Describe and false.
    /// </summary>
    private void AddFile(ScriptReference file, bool select)
    {
        files.Add(file);
        var entry = FindEntry(file.Id);
        itemAdded.Invoke(file.Id, file.Text, entry != null ? entry.GetServerName() : file.Describe(), entry != null);
        if (select)
        {
            SelectedIndex(file.Id);
        }
    }

    /// <summary>
    /// The end marker item is created at most once, with empty text and no path. endMarkerAdded is
    /// raised and the marker is selected on every call.
    /// </summary>
    private void ShowEndMarker()
    {
        if (FindFile(int.MaxValue) == null)
        {
            files.Add(new ScriptReference(int.MaxValue, string.Empty, string.Empty));
        }
        endMarkerAdded?.Invoke(int.MaxValue);
        SelectedIndex(int.MaxValue);
    }

    /// <summary>
    /// Returns null when no item has that Id. SelectedFile relies on this and returns null while
    /// selectedIndex is -1.
    /// </summary>
    private ScriptReference FindFile(int index)
    {
        return files.Find(file => file.Id == index);
    }

    /// <summary>
    /// Returns the first entry with that sort order, or null when none has it.
    /// </summary>
    private ValueDescriptor FindEntry(int index)
    {
        return entries.Find(entry => entry.GetSortOrder() == index);
    }

    /// <summary>
    /// When pageInfo reports active, the rename goes through renameable instead. Otherwise it
    /// prompts, starting from the item's description, until the user cancels or gives a nonblank
    /// name that no entry already has, compared ignoring case under the invariant culture.
    /// </summary>
    private void SaveEntry()
    {
        if (pageInfo.IsActive())
        {
            renameable.Rename(StringLookup.GetString(-1399681576));
            return;
        }
        var name = SelectedFile().Describe();
        while (true)
        {
            if (!valueReader.Prompt(StringLookup.GetString(-1399681546), StringLookup.GetString(-1399681778), ref name, false))
            {
                return;
            }
            if (name.Trim() == string.Empty)
            {
                errorLogger.ShowError(StringLookup.GetString(-1399681768));
            }
            else
            {
                if (entries.Find(entry => string.Compare(entry.GetServerName(), name, StringComparison.InvariantCultureIgnoreCase) == 0) == null)
                {
                    break;
                }
                errorLogger.ShowError(StringLookup.GetString(-1399681732) + name + StringLookup.GetString(-1399680731));
            }
        }
        // The entry takes the selected Id as its sort order, which binds it to the item, and the
        // item's text as its display name. itemRenamed with true tells views that the item now
        // shows the entry's name.
        var added = new ValueDescriptor(selectedIndex, name, CurrentText());
        entries.Add(added);
        entryAdded?.Invoke(added.GetSortOrder(), added.GetServerName(), added.GetDisplayName());
        itemRenamed?.Invoke(added.GetSortOrder(), added.GetServerName(), true);
        UpdateCommands();
    }

    /// <summary>
    /// Only a Yes answer removes the entry. The item is then renamed back to its own description
    /// with false, which marks it as unbound again.
    /// </summary>
    private void DeleteEntry()
    {
        var entry = FindEntry(selectedIndex);
        var message = StringLookup.GetString(-1399681727) + entry.GetServerName() + StringLookup.GetString(-1399681682);
        if (schemaLookup.ResolveState(message) != CloseChoice.Yes)
        {
            return;
        }
        entries.Remove(entry);
        entryRemoved.Invoke(entry.GetSortOrder());
        itemRenamed.Invoke(SelectedFile().Id, SelectedFile().Describe(), false);
        UpdateCommands();
    }

    /// <summary>
    /// Each caption shows only the file-name part of the path, taken with Path.GetFileName, or a
    /// fixed text when the item has no path.
    /// </summary>
    private void UpdateCaptions()
    {
        var file = SelectedFile();
        SaveFileCommand().SetText(!file.HasFilePath() ? StringLookup.GetString(-1399684463) : StringLookup.GetString(-1399684467) + Path.GetFileName(file.FilePath()));
        SaveAsCommand().SetText(!file.HasFilePath() ? StringLookup.GetString(-1399684431) : StringLookup.GetString(-1399684467) + Path.GetFileName(file.FilePath()) + StringLookup.GetString(-1399684436));
    }

    public string CurrentText()
    {
        return SelectedFile().Text;
    }

    /// <summary>
    /// Stores the new text in the selected item, reruns UpdateCommands and raises contentChanged. A
    /// rename is reported only for an unbound item whose description changed with the text.
    /// </summary>
    public void CurrentText(string text)
    {
        var name = SelectedFile().Describe();
        SelectedFile().Text = text;
        UpdateCommands();
        contentChanged.Invoke();
        if (SelectedFile().Describe() != name && FindEntry(SelectedFile().Id) == null)
        {
            itemRenamed.Invoke(SelectedFile().Id, SelectedFile().Describe(), false);
        }
    }

    public int SelectedIndex()
    {
        return selectedIndex;
    }

    /// <summary>
    /// Setting the selection refreshes the captions before listeners hear indexChanged, and the
    /// command states after that.
    /// </summary>
    public void SelectedIndex(int index)
    {
        selectedIndex = index;
        UpdateCaptions();
        indexChanged.Invoke();
        UpdateCommands();
    }

    public bool IsRunning()
    {
        return running;
    }

    public TimeSpan Elapsed()
    {
        return elapsed;
    }

    public IEditorState SaveCommand()
    {
        return saveCommand;
    }

    private void SetSaveCommand(IEditorState command)
    {
        saveCommand = command;
    }

    public IEditorState ReplaceCommand()
    {
        return replaceCommand;
    }

    public IEditorState FindAtCaretCommand()
    {
        return findAtCaretCommand;
    }

    public IEditorState FindPreviousCommand()
    {
        return findPreviousCommand;
    }

    public IEditorState ReloadCommand()
    {
        return reloadCommand;
    }

    private void SetReloadCommand(IEditorState command)
    {
        reloadCommand = command;
    }

    public IEditorState SaveFileCommand()
    {
        return saveFileCommand;
    }

    private void SetSaveFileCommand(IEditorState command)
    {
        saveFileCommand = command;
    }

    public IEditorState SaveAsCommand()
    {
        return saveAsCommand;
    }

    private void SetSaveAsCommand(IEditorState command)
    {
        saveAsCommand = command;
    }

    public IEditorState StopCommand()
    {
        return stopCommand;
    }

    private void SetStopCommand(IEditorState command)
    {
        stopCommand = command;
    }

    public IEditorState NewItemCommand3()
    {
        return newItemCommand;
    }

    private void SetNewItemCommand(IEditorState command)
    {
        newItemCommand = command;
    }

    public IEditorState DeleteCommand()
    {
        return deleteCommand;
    }

    private void SetDeleteCommand(IEditorState command)
    {
        deleteCommand = command;
    }

    public IEditorState AddEntryCommand()
    {
        return addEntryCommand;
    }

    private void SetAddEntryCommand(IEditorState command)
    {
        addEntryCommand = command;
    }

    public IEditorState RemoveEntryCommand()
    {
        return removeEntryCommand;
    }

    private void SetRemoveEntryCommand(IEditorState command)
    {
        removeEntryCommand = command;
    }

    public TextObservable InputPath()
    {
        return inputPath;
    }

    public BoolSetting WriteOutput()
    {
        return writeOutput;
    }

    public TextObservable StatusField()
    {
        return statusField;
    }

    public BoolSetting LockedFlag()
    {
        return lockedFlag;
    }

    public TextObservable MessageField()
    {
        return messageField;
    }

    public IEditorState RevertCommand()
    {
        return revertCommand;
    }

    private void SetRevertCommand(IEditorState command)
    {
        revertCommand = command;
    }

    /// <summary>
    /// Tab width is read and written straight through nodeView's host records; nothing is cached
    /// here.
    /// </summary>
    public int TabWidth()
    {
        return nodeView.Host().Records().GetTabWidth();
    }

    public void TabWidth(int width)
    {
        nodeView.Host().Records().SetTabWidth(width);
    }

    protected Coordinates AnchorRange()
    {
        return anchorRange;
    }

    private void SetAnchor(Coordinates range)
    {
        anchorRange = range;
    }

    protected Coordinates CaretRange()
    {
        return caretRange;
    }

    private void SetCaret(Coordinates range)
    {
        caretRange = range;
    }

    private ScriptReference SelectedFile()
    {
        return FindFile(selectedIndex);
    }

    /// <summary>
    /// Lock-free subscribe: the handler is combined with the value that was read, and
    /// CompareExchange stores the result only if the field still holds that value. If another
    /// thread changed the field in between, the returned value differs and the loop retries with
    /// it.
    /// </summary>
    public void AddOperationStarted(PathHandler2 handler)
    {
        PathHandler2 current = operationStarted;
        PathHandler2 previous;
        do
        {
            previous = current;
            var combined = (PathHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref operationStarted, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Same retry loop using Delegate.Remove. Removing a handler that is not subscribed leaves the
    /// list as it was.
    /// </summary>
    public void RemoveOperationStarted(PathHandler2 handler)
    {
        PathHandler2 current = operationStarted;
        PathHandler2 previous;
        do
        {
            previous = current;
            var remaining = (PathHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref operationStarted, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Same compare-exchange pattern as AddOperationStarted. Every Add/Remove pair below differs
    /// only in its field and delegate type.
    /// </summary>
    public void AddCompleted(CancelHandler handler)
    {
        CancelHandler current = completed;
        CancelHandler previous;
        do
        {
            previous = current;
            var combined = (CancelHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref completed, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveCompleted(CancelHandler handler)
    {
        CancelHandler current = completed;
        CancelHandler previous;
        do
        {
            previous = current;
            var remaining = (CancelHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref completed, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddContentChanged(ExitHandler3 handler)
    {
        ExitHandler3 current = contentChanged;
        ExitHandler3 previous;
        do
        {
            previous = current;
            var combined = (ExitHandler3)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref contentChanged, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveContentChanged(ExitHandler3 handler)
    {
        ExitHandler3 current = contentChanged;
        ExitHandler3 previous;
        do
        {
            previous = current;
            var remaining = (ExitHandler3)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref contentChanged, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddErrorRaised(StringHandler3 handler)
    {
        StringHandler3 current = errorRaised;
        StringHandler3 previous;
        do
        {
            previous = current;
            var combined = (StringHandler3)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref errorRaised, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveErrorRaised(StringHandler3 handler)
    {
        StringHandler3 current = errorRaised;
        StringHandler3 previous;
        do
        {
            previous = current;
            var remaining = (StringHandler3)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref errorRaised, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddInfoRaised(StringNotifyHandler handler)
    {
        StringNotifyHandler current = infoRaised;
        StringNotifyHandler previous;
        do
        {
            previous = current;
            var combined = (StringNotifyHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref infoRaised, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveInfoRaised(StringNotifyHandler handler)
    {
        StringNotifyHandler current = infoRaised;
        StringNotifyHandler previous;
        do
        {
            previous = current;
            var remaining = (StringNotifyHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref infoRaised, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddResultFound(ResultHandler2 handler)
    {
        ResultHandler2 current = resultFound;
        ResultHandler2 previous;
        do
        {
            previous = current;
            var combined = (ResultHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref resultFound, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveResultFound(ResultHandler2 handler)
    {
        ResultHandler2 current = resultFound;
        ResultHandler2 previous;
        do
        {
            previous = current;
            var remaining = (ResultHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref resultFound, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddProgressChanged(NamedCountHandler handler)
    {
        NamedCountHandler current = progressChanged;
        NamedCountHandler previous;
        do
        {
            previous = current;
            var combined = (NamedCountHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref progressChanged, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveProgressChanged(NamedCountHandler handler)
    {
        NamedCountHandler current = progressChanged;
        NamedCountHandler previous;
        do
        {
            previous = current;
            var remaining = (NamedCountHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref progressChanged, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddIndexChanged(ClosedCallback handler)
    {
        ClosedCallback current = indexChanged;
        ClosedCallback previous;
        do
        {
            previous = current;
            var combined = (ClosedCallback)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref indexChanged, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveIndexChanged(ClosedCallback handler)
    {
        ClosedCallback current = indexChanged;
        ClosedCallback previous;
        do
        {
            previous = current;
            var remaining = (ClosedCallback)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref indexChanged, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddEndMarkerAdded(EndMarkerHandler handler)
    {
        EndMarkerHandler current = endMarkerAdded;
        EndMarkerHandler previous;
        do
        {
            previous = current;
            var combined = (EndMarkerHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref endMarkerAdded, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveEndMarkerAdded(EndMarkerHandler handler)
    {
        EndMarkerHandler current = endMarkerAdded;
        EndMarkerHandler previous;
        do
        {
            previous = current;
            var remaining = (EndMarkerHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref endMarkerAdded, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddItemAdded(PageLogWriter handler)
    {
        PageLogWriter current = itemAdded;
        PageLogWriter previous;
        do
        {
            previous = current;
            var combined = (PageLogWriter)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref itemAdded, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveItemAdded(PageLogWriter handler)
    {
        PageLogWriter current = itemAdded;
        PageLogWriter previous;
        do
        {
            previous = current;
            var remaining = (PageLogWriter)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref itemAdded, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddItemDeleted(PageDeleteHandler handler)
    {
        PageDeleteHandler current = itemDeleted;
        PageDeleteHandler previous;
        do
        {
            previous = current;
            var combined = (PageDeleteHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref itemDeleted, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveItemDeleted(PageDeleteHandler handler)
    {
        PageDeleteHandler current = itemDeleted;
        PageDeleteHandler previous;
        do
        {
            previous = current;
            var remaining = (PageDeleteHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref itemDeleted, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddItemRenamed(ChangeHandler2 handler)
    {
        ChangeHandler2 current = itemRenamed;
        ChangeHandler2 previous;
        do
        {
            previous = current;
            var combined = (ChangeHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref itemRenamed, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveItemRenamed(ChangeHandler2 handler)
    {
        ChangeHandler2 current = itemRenamed;
        ChangeHandler2 previous;
        do
        {
            previous = current;
            var remaining = (ChangeHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref itemRenamed, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddCleared(ClearedHandler handler)
    {
        ClearedHandler current = cleared;
        ClearedHandler previous;
        do
        {
            previous = current;
            var combined = (ClearedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cleared, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveCleared(ClearedHandler handler)
    {
        ClearedHandler current = cleared;
        ClearedHandler previous;
        do
        {
            previous = current;
            var remaining = (ClearedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cleared, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddEntryAdded(LogHandler2 handler)
    {
        LogHandler2 current = entryAdded;
        LogHandler2 previous;
        do
        {
            previous = current;
            var combined = (LogHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref entryAdded, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveEntryAdded(LogHandler2 handler)
    {
        LogHandler2 current = entryAdded;
        LogHandler2 previous;
        do
        {
            previous = current;
            var remaining = (LogHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref entryAdded, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void AddEntryRemoved(LevelHandler handler)
    {
        LevelHandler current = entryRemoved;
        LevelHandler previous;
        do
        {
            previous = current;
            var combined = (LevelHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref entryRemoved, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveEntryRemoved(LevelHandler handler)
    {
        LevelHandler current = entryRemoved;
        LevelHandler previous;
        do
        {
            previous = current;
            var remaining = (LevelHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref entryRemoved, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Picks the run mode from the current state. The end marker runs from file, a nonempty search
    /// text with IsNamed runs find-all, and anything else scans the selected item's text. The flags
    /// are set first so FinishOperation and Stop see the mode.
    /// </summary>
    private void Run()
    {
        IsOnEndMarker = selectedIndex == int.MaxValue;
        IsFindAll = searchText != string.Empty && IsNamed();
        IsFindOne = false;
        if (IsOnEndMarker) { RunFromFile(); return; }
        if (IsFindAll) { RunFindAll(); return; }
        SearchText(CurrentText());
    }

    /// <summary>
    /// Save reuses the item's path and asks for one only when there is none.
    /// </summary>
    private void Save()
    {
        SaveFile(SelectedFile(), false);
    }

    /// <summary>
    /// Save-as always opens the path dialog, even when the item already has a path.
    /// </summary>
    private void SaveAs()
    {
        SaveFile(SelectedFile(), true);
    }

    private void OnInputPathChanged(string value)
    {
        UpdateCommands();
    }

    private void OnWriteOutputChanged(bool value)
    {
        UpdateCommands();
    }
}
