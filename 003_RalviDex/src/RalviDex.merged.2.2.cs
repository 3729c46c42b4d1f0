/// <summary>
/// Manages a set of open scripts and a list of named favorites for a script editor, and runs script
/// text through statement parsing and execution hooks that derived classes supply. Scripts and
/// favorites live in two lists keyed by integer Id; a favorite takes the Id of the script it was
/// made from, and selectedIndex holds the Id of the active script, not a list position.
/// RaiseCompleted loads favorites, then scripts, and selects one; Finish saves both lists and stops
/// execution. A run begins in ExecuteStatements, which sets the executing flag, and ends when a
/// derived class calls FinishExecution. Nearly every state change calls UpdateCommands, so the
/// toolbar commands follow the current text, selection, cursor and execution state, and outcomes
/// are reported through the events.
/// </summary>
internal abstract class FavoriteScriptsEditor : ViewModelBase, IStyledControl, IFormSettings
{
    public event ExecutionStartedHandler ExecutionStarted;

    public event ExecutionFinishedHandler ExecutionFinished;

    public event QueryTextChangedHandler TextChanged;

    public event ScriptStatusChangedHandler StatusChanged;

    public event MessageRaisedHandler MessageRaised;

    public event ScriptSelectionChangedHandler SelectionChanged;

    public event FavoriteAddedHandler FavoriteAdded;

    public event ScriptRemovedHandler ScriptRemoved;

    public event FavoriteStateChangedHandler FavoriteStateChanged;

    public event ContentChangedHandler2 ContentChanged;

    public event FavoriteLoadedHandler FavoriteLoaded;

    public event FavoriteDeletedHandler FavoriteDeleted;

    /// <summary>
    /// Set before each run so the derived ExecuteStatementsCore can tell whether the statements
    /// came from the selection or from the statement under the cursor; both are false for a
    /// whole-script run.
    /// </summary>
    protected bool ExecutingSelection;

    protected bool ExecutingStatement;

    private readonly IWorkspaceBase workareaModel;

    private readonly IAffixSettings loadFileDialogAction;

    private readonly IKeyValueSetting saveFileDialogAction;

    private readonly IMessageBox informationDialog;

    private readonly IPathResolver inputDialog;

    private readonly IErrorLogger errorDialog;

    private readonly ISettingLookup confirmationDialog;

    private readonly IConnectionInfo appInfo;

    private readonly ILogger2 notFreewareFeatureAction;

    /// <summary>
    /// Volatile so a read always sees the latest write, even when the flag is set and cleared on
    /// different threads; it is true from ExecuteStatements until FinishExecution.
    /// </summary>
    private volatile bool executing;

    /// <summary>
    /// Starting path offered by the open and save dialogs; only a successful open updates it.
    /// </summary>
    private string lastFilePath;

    private System.TimeSpan executionTime;

    /// <summary>
    /// Holds the Id of the active script, not its position in scripts; -1 until a script is
    /// selected.
    /// </summary>
    private int selectedIndex;

    private readonly System.Collections.Generic.List<ScriptReference> scripts;

    private readonly System.Collections.Generic.List<Favorite> favorites;

    private System.DateTime executionStart;

    private string selectedText;

    private int cursorPosition;

    /// <summary>
    /// Passed to ExecutionStarted as the status text for every run started through ExecuteText.
    /// </summary>
    private const string ExecutingMessage = "Executing, please wait...";

    protected abstract System.Collections.Generic.IEnumerable<ScriptReference> LoadScripts();

    protected abstract System.Collections.Generic.IEnumerable<Favorite> LoadFavorites();

    protected abstract void StopExecution();

    protected abstract void SaveScripts(System.Collections.Generic.IList<ScriptReference> scriptList);

    protected abstract void SaveFavorites(System.Collections.Generic.IList<Favorite> favoriteList);

    protected abstract void ExecuteStatementsCore(TextRange[] statements);

    protected abstract TextRange[] ParseStatements(string text);

    protected abstract void ResetEditor();

    public abstract bool HasSelection { get; }

    public abstract string Title { get; }

    public abstract int CaretPosition { get; }

    /// <summary>
    /// Every dependency is required and null-checked in turn. Each command wraps one method of this
    /// class, so invoking a command calls that method directly.
    /// </summary>
    protected FavoriteScriptsEditor(IWorkspaceBase workareaModel, IAffixSettings loadFileDialogAction, IKeyValueSetting saveFileDialogAction, IMessageBox informationDialog, IPathResolver inputDialog, IErrorLogger errorDialog, ISettingLookup confirmationDialog, IConnectionInfo appInfo, ILogger2 notFreewareFeatureAction)
    {
        if (workareaModel == null)
        {
            throw new System.ArgumentNullException("workareaModel");
        }
        if (loadFileDialogAction == null)
        {
            throw new System.ArgumentNullException("loadFileDialogAction");
        }
        if (saveFileDialogAction == null)
        {
            throw new System.ArgumentNullException("saveFileDialogAction");
        }
        if (informationDialog == null)
        {
            throw new System.ArgumentNullException("informationDialog");
        }
        if (inputDialog == null)
        {
            throw new System.ArgumentNullException("inputDialog");
        }
        if (errorDialog == null)
        {
            throw new System.ArgumentNullException("errorDialog");
        }
        if (confirmationDialog == null)
        {
            throw new System.ArgumentNullException("confirmationDialog");
        }
        if (appInfo == null)
        {
            throw new System.ArgumentNullException("appInfo");
        }
        if (notFreewareFeatureAction == null)
        {
            throw new System.ArgumentNullException("notFreewareFeatureAction");
        }
        this.workareaModel = workareaModel;
        this.loadFileDialogAction = loadFileDialogAction;
        this.saveFileDialogAction = saveFileDialogAction;
        this.informationDialog = informationDialog;
        this.inputDialog = inputDialog;
        this.errorDialog = errorDialog;
        this.confirmationDialog = confirmationDialog;
        this.appInfo = appInfo;
        this.notFreewareFeatureAction = notFreewareFeatureAction;
        this.scripts = new System.Collections.Generic.List<ScriptReference>();
        this.favorites = new System.Collections.Generic.List<Favorite>();
        this.lastFilePath = string.Empty;
        // -1 matches no script, so nothing counts as selected until RaiseCompleted or
        // AddScriptItem sets an Id.
        this.selectedIndex = -1;
        this.selectedText = string.Empty;
        this.cursorPosition = 0;
        this.ExecuteCommand = new ChangeNotifier(new ActionHandler(this.ExecuteScriptOrSelection));
        this.ExecuteSelectionCommand = new ChangeNotifier(new ActionHandler(this.ExecuteSelection));
        this.ExecuteStatementCommand = new ChangeNotifier(new ActionHandler(this.ExecuteStatementUnderCursor));
        this.StopCommand = new ChangeNotifier(new ActionHandler(this.StopExecution));
        this.OpenCommand = new ChangeNotifier(new ActionHandler(this.OpenScriptFile));
        this.SaveCommand = new ChangeNotifier(new ActionHandler(this.SaveScriptFile));
        this.NewCommand = new ChangeNotifier(new ActionHandler(this.AddEmptyScript));
        this.RemoveCommand = new ChangeNotifier(new ActionHandler(this.RemoveCurrentScript));
        this.ResetCommand = new ChangeNotifier(new ActionHandler(this.ResetEditor));
        this.AddFavoriteCommand = new ChangeNotifier(new ActionHandler(this.AddToFavorites));
        this.RemoveFavoriteCommand = new ChangeNotifier(new ActionHandler(this.RemoveFromFavorites));
    }

    ///<summary>
    /// スクリプトを閉じます。
    ///</summary>
    public void RemoveScript(int id)
    {
        // The index is read before the single-script check. The list always keeps at least one
        // script, so closing the last remaining one is ignored.
        ScriptReference script = this.FindScript(id);
        int index = this.scripts.IndexOf(script);
        if (this.scripts.Count == 1)
        {
            return;
        }
        Favorite favorite = this.FindFavorite(id);
        // Compares the text of the currently selected script with the favorite's stored text and
        // asks only when they differ.
        if (favorite != null && this.ScriptText != favorite.Text())
        {
            string message = string.Format("Favorite script '{0}' has been changed.\r\nDo you wish to save changes?", favorite.FavoriteName);
            // No closes without saving, Yes copies the text into the favorite first, Cancel keeps
            // the script open, and any other result throws.
            switch (this.confirmationDialog.Lookup(message))
            {
                case ConfirmationResult.No2:
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
                case ConfirmationResult.Yes2:
                    favorite.SetText(this.ScriptText);
                    break;
                case ConfirmationResult.Cancel2:
                    return;
            }
        }
        this.scripts.RemoveAt(index);
        this.ScriptRemoved(id);
        // When the closed script was active, the selection moves to the script that slid into its
        // position, or to the new last one. Example: Ids [1,2,3], close 3 at index 2; the count
        // becomes 2, 2 <= 2, so Id 2 is selected. Closing 2 at index 1 instead selects Id 3.
        if (id == this.selectedIndex)
        {
            this.SelectedIndex = (this.scripts.Count <= index) ? this.scripts[this.scripts.Count - 1].Id : this.scripts[index].Id;
        }
        this.UpdateCommands();
    }

    ///<summary>
    /// お気に入りのスクリプトを開きます。
    ///</summary>
    public void OpenFavorite(int id)
    {
        // A favorite's Id is reused as its script's Id, so an already open favorite is just
        // selected rather than opened a second time.
        Favorite favorite = this.FindFavorite(id);
        ScriptReference script = this.FindScript(favorite.Id());
        if (script != null)
        {
            this.SelectedIndex = script.Id;
            return;
        }
        this.AddScriptItem(new ScriptReference(favorite.Id(), favorite.Text()), true);
    }

    ///<summary>
    /// 選択されたテキストを設定します。
    ///</summary>
    public void SetSelectedText(string text)
    {
        // Trimming makes a whitespace-only selection count as empty, which disables the
        // execute-selection command.
        this.selectedText = text.Trim();
        this.UpdateCommands();
    }

    ///<summary>
    /// スクリプト内のカーソルの位置を設定します。
    ///</summary>
    public void SetSelectedLine(int position)
    {
        this.cursorPosition = position;
        this.UpdateCommands();
    }

    ///<summary>
    /// 指定したテキストでスクリプトを追加します。
    ///</summary>
    public void AddScript(string text)
    {
        this.AddScriptItem(new ScriptReference(this.GetNextId(), text), true);
    }

    ///<summary>
    /// クエリビューを初期化します。
    ///</summary>
    public override void RaiseCompleted()
    {
        // Favorites are loaded before scripts so that AddScriptItem can find each script's
        // favorite and report its favorite name instead of its description.
        this.executionTime = System.TimeSpan.FromSeconds(0.0);
        foreach (Favorite favorite in this.LoadFavorites())
        {
            this.favorites.Add(favorite);
            if (this.FavoriteLoaded != null)
            {
                this.FavoriteLoaded(favorite.Id(), favorite.FavoriteName(), favorite.Text());
            }
        }
        foreach (ScriptReference script in this.LoadScripts())
        {
            this.AddScriptItem(script, false);
        }
        // An empty script is added when none were loaded, which keeps the rule that at least one
        // script always exists and that ScriptText has a script to read.
        if (this.scripts.Count == 0)
        {
            this.AddEmptyScript();
        }
        else
        {
            this.SelectedIndex = this.scripts[0].Id;
        }
        this.UpdateCommands();
        base.RaiseCompleted();
    }

    protected override bool CanExecute()
    {
        return true;
    }

    protected override void Finish()
    {
        // Both lists are saved before execution is stopped, in this order.
        this.SaveFavorites(this.favorites);
        this.SaveScripts(this.scripts);
        this.StopExecution();
    }

    ///<summary>
    /// ツールボタンのアクティブ化状態を更新します。
    ///</summary>
    protected virtual void UpdateCommands()
    {
        // Execution commands need non-empty text for their mode and no run in progress. Remove
        // needs more than one script. Add-favorite and remove-favorite are mutually exclusive,
        // depending on whether the active script's Id has a favorite.
        this.ExecuteCommand.SetChecked(this.ScriptText != string.Empty && this.CanExecute2());
        this.ExecuteSelectionCommand.SetChecked(this.selectedText != string.Empty && this.CanExecute2());
        this.ExecuteStatementCommand.SetChecked(this.cursorPosition >= 0 && this.CanExecute2());
        this.StopCommand.SetChecked(this.executing);
        this.OpenCommand.SetChecked(true);
        this.SaveCommand.SetChecked(this.ScriptText != string.Empty);
        this.RemoveCommand.SetChecked(this.scripts.Count > 1);
        Favorite favorite = this.FindFavorite(this.selectedIndex);
        this.AddFavoriteCommand.SetChecked(this.ScriptText != string.Empty && favorite == null);
        this.RemoveFavoriteCommand.SetChecked(favorite != null);
        // The caption changes with the selection because ExecuteScriptOrSelection runs the
        // selection when one exists.
        this.ExecuteCommand.SetText(this.HasSelection ? "Execute whole Script or Selected Statement" : "Execute whole Script");
    }

    ///<summary>
    /// スクリプトを実行できるかどうか確認します。
    ///</summary>
    protected virtual bool CanExecute2()
    {
        // Derived classes can add further conditions; the base only blocks a second run while one
        // is in progress.
        return !this.executing;
    }

    ///<summary>
    /// スクリプトの実行を終了します。
    ///</summary>
    protected void FinishExecution()
    {
        this.executing = false;
        this.executionTime = System.DateTime.Now - this.executionStart;
        this.UpdateCommands();
        if (this.ExecutionFinished != null)
        {
            this.ExecutionFinished();
        }
    }

    protected void RaiseMessage(string message)
    {
        if (this.MessageRaised != null)
        {
            this.MessageRaised(message);
        }
    }

    protected void RaiseStatus(string status)
    {
        if (this.StatusChanged != null)
        {
            this.StatusChanged(status);
        }
    }

    ///<summary>
    /// カーソルの下のステートメントを返します。
    ///</summary>
    protected string GetStatementUnderCursor()
    {
        // Returns the text of the first range whose columns enclose the cursor, both ends
        // inclusive. Example: ranges [0,10] and [10,20] with the cursor at 10 give the first
        // range. Empty when no range encloses it.
        TextRange[] array = this.ParseStatements(this.ScriptText);
        string result = string.Empty;
        TextRange[] array2 = array;
        for (int i = 0; i < array2.Length; i++)
        {
            TextRange statement = array2[i];
            if (statement.StartColumn <= this.cursorPosition && statement.EndColumn >= this.cursorPosition)
            {
                result = statement.Text;
                break;
            }
        }
        return result;
    }

    protected void ExecuteText(string text)
    {
        TextRange[] array = this.ParseStatements(text);
        // Reports and returns when parsing yields nothing, so ExecuteStatements never receives an
        // empty array.
        if (array.Length == 0)
        {
            this.informationDialog.ShowMessage("Statements have not been found.", "OK", "Information");
            return;
        }
        this.ExecuteStatements(array, ExecutingMessage);
    }

    protected void ExecuteStatements(TextRange[] statements, string message)
    {
        TextRange[] array = statements;
        // Every range is checked before anything runs; if any one has IsSelected set, an
        // unclosed-bracket error is logged and none of the statements runs.
        for (int i = 0; i < array.Length; i++)
        {
            TextRange statement = array[i];
            if (statement.IsSelected)
            {
                this.errorDialog.LogMessage(string.Format("Unable to execute: there is an unclosed bracket in the statement:\r\n{0}", statement.Text));
                return;
            }
        }
        // The flag and start time are set, and the commands refreshed, before the events and the
        // core call, so Stop is already enabled and Execute disabled while the derived class runs.
        this.executing = true;
        this.executionStart = System.DateTime.Now;
        this.UpdateCommands();
        this.ExecutionStarted(message);
        this.ExecuteStatementsCore(statements);
    }

    protected void RaiseContentChanged()
    {
        if (this.ContentChanged != null)
        {
            this.ContentChanged();
        }
    }

    ///<summary>
    /// 次の空き ID を決めます。
    ///</summary>
    private int GetNextId()
    {
        // Takes the highest Id among both scripts and favorites and adds one, so a new script
        // cannot collide with a favorite that is not open. Example: scripts 1 and 4 plus favorite
        // 7 give 8; with both lists empty the result is 1.
        int num = 0;
        foreach (ScriptReference script in this.scripts)
        {
            if (script.Id > num)
            {
                num = script.Id;
            }
        }
        foreach (Favorite favorite in this.favorites)
        {
            if (favorite.Id() > num)
            {
                num = favorite.Id();
            }
        }
        return num + 1;
    }

    ///<summary>
    /// 現在のスクリプトを閉じます。
    ///</summary>
    private void RemoveCurrentScript()
    {
        this.RemoveScript(this.selectedIndex);
    }

    ///<summary>
    /// ファイルからスクリプトを開きます。
    ///</summary>
    private void OpenScriptFile()
    {
        string file = this.lastFilePath;
        // The dialog receives the last path as its starting value and returns the chosen file
        // through the same reference; a false result cancels.
        if (!this.loadFileDialogAction.TryParse(ref file))
        {
            return;
        }
        this.lastFilePath = file;
        using (System.IO.FileStream fileStream = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        {
            // The reader detects the encoding from a byte-order mark. The loaded text replaces the
            // active script's text through ScriptText, which raises TextChanged.
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, true))
            {
                this.ScriptText = streamReader.ReadToEnd();
            }
        }
    }

    ///<summary>
    /// スクリプトをファイルに保存します。
    ///</summary>
    private void SaveScriptFile()
    {
        string file = this.lastFilePath;
        if (!this.saveFileDialogAction.TryGetValue(ref file))
        {
            return;
        }
        // FileMode.Create overwrites an existing file, and the writer uses its default encoding.
        using (System.IO.FileStream fileStream = new System.IO.FileStream(file, System.IO.FileMode.Create))
        {
            using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream))
            {
                streamWriter.Write(this.ScriptText);
            }
        }
    }

    ///<summary>
    /// スクリプトを実行します。
    ///</summary>
    private void ExecuteScript()
    {
        this.ExecutingSelection = false;
        this.ExecutingStatement = false;
        this.ExecuteText(this.ScriptText);
    }

    ///<summary>
    /// 選択したテキストを実行します。
    ///</summary>
    private void ExecuteSelection()
    {
        this.ExecutingSelection = true;
        this.ExecutingStatement = false;
        this.ExecuteText(this.selectedText);
    }

    ///<summary>
    /// カーソルの下のステートメントを実行します。
    ///</summary>
    private void ExecuteStatementUnderCursor()
    {
        this.ExecutingSelection = false;
        this.ExecutingStatement = true;
        // Nothing runs when the cursor is outside every parsed statement.
        string text = this.GetStatementUnderCursor();
        if (text == string.Empty)
        {
            this.informationDialog.ShowMessage("There isn't a statement under the cursor.", "OK", "Information");
            return;
        }
        this.ExecuteText(text);
    }

    ///<summary>
    /// 空白のスクリプトを追加します。
    ///</summary>
    private void AddEmptyScript()
    {
        this.AddScriptItem(new ScriptReference(this.GetNextId(), string.Empty), true);
    }

    ///<summary>
    /// スクリプトを追加します。
    ///</summary>
    private void AddScriptItem(ScriptReference script, bool select)
    {
        this.scripts.Add(script);
        Favorite favorite = this.FindFavorite(script.Id);
        // The tab title is the favorite's name when this Id has a favorite, otherwise the script's
        // own description; the last argument marks favorite status.
        this.FavoriteAdded(script.Id, script.Text, (favorite != null) ? favorite.FavoriteName() : script.Describe(), favorite != null);
        if (select)
        {
            this.SelectedIndex = script.Id;
        }
    }

    ///<summary>
    /// ID でスクリプトを検索します。
    ///</summary>
    private ScriptReference FindScript(int id)
    {
        // Each matcher object holds the Id to compare, standing in for a lambda; Find returns the
        // first match or null.
        FavoriteScriptsEditor.ScriptIdMatcher matcher = new FavoriteScriptsEditor.ScriptIdMatcher();
        matcher.Id = id;
        return this.scripts.Find(new System.Predicate<ScriptReference>(matcher.Matches));
    }

    ///<summary>
    /// ID でお気に入りを検索します。
    ///</summary>
    private Favorite FindFavorite(int id)
    {
        FavoriteScriptsEditor.FavoriteIdMatcher matcher = new FavoriteScriptsEditor.FavoriteIdMatcher();
        matcher.Id = id;
        return this.favorites.Find(new System.Predicate<Favorite>(matcher.Matches));
    }

    ///<summary>
    /// お気に入りにスクリプトを追加します。
    ///</summary>
    private void AddToFavorites()
    {
        FavoriteScriptsEditor.FavoriteNameMatcher matcher = new FavoriteScriptsEditor.FavoriteNameMatcher();
        // When IsConnected reports true, the feature name is written through the logger and no
        // favorite is created.
        if (this.appInfo.IsConnected())
        {
            this.notFreewareFeatureAction.Write("Favorite script");
            return;
        }
        ScriptReference script = this.FindScript(this.selectedIndex);
        // The script's description is the suggested name. The dialog repeats until it is cancelled
        // or a name is accepted; blank names and names already used, compared case-insensitively
        // in the invariant culture, are rejected and asked for again.
        matcher.Name = script.Describe();
        while (this.inputDialog.TryResolve("Enter script name", "Script name", ref matcher.Name, false))
        {
            if (matcher.Name.Trim() == string.Empty)
            {
                this.errorDialog.LogMessage("Name cannot be empty.");
            }
            else if (this.favorites.Find(new System.Predicate<Favorite>(matcher.Matches)) != null)
            {
                this.errorDialog.LogMessage(string.Format("Name '{0}' already exists.", matcher.Name));
            }
            else
            {
                // The favorite takes the active script's Id, which links the open script to it for
                // FindFavorite and OpenFavorite.
                Favorite favorite = new Favorite(this.selectedIndex, matcher.Name, this.ScriptText);
                this.favorites.Add(favorite);
                if (this.FavoriteLoaded != null)
                {
                    this.FavoriteLoaded(favorite.Id(), favorite.FavoriteName(), favorite.Text());
                }
                if (this.FavoriteStateChanged != null)
                {
                    this.FavoriteStateChanged(favorite.Id(), favorite.FavoriteName(), true);
                }
                this.UpdateCommands();
                return;
            }
        }
    }

    ///<summary>
    /// お気に入りからスクリプトを削除します。
    ///</summary>
    private void RemoveFromFavorites()
    {
        ScriptReference script = this.FindScript(this.selectedIndex);
        Favorite favorite = this.FindFavorite(this.selectedIndex);
        string message = string.Format("Do you really wish to remove '{0}' script from Favorites?", favorite.FavoriteName);
        // Only an explicit Yes removes the favorite; any other answer leaves it in place.
        if (this.confirmationDialog.Lookup(message) != ConfirmationResult.Yes2)
        {
            return;
        }
        this.favorites.Remove(favorite);
        this.FavoriteDeleted(favorite.Id());
        // The script stays open; it is re-reported under its own description with the favorite
        // flag cleared.
        this.FavoriteStateChanged(script.Id, script.Describe(), false);
        this.UpdateCommands();
    }

    public string ScriptText
    {
        // Reads and writes the text of the script whose Id is selectedIndex, so a script must be
        // selected first.
        get
        {
            return this.FindScript(this.selectedIndex).Text;
        }
        set
        {
            // Setting the text refreshes the commands before TextChanged is raised, so command
            // states are already current when listeners run.
            this.FindScript(this.selectedIndex).Text = value;
            this.UpdateCommands();
            this.TextChanged();
        }
    }

    public int SelectedIndex
    {
        get
        {
            return this.selectedIndex;
        }
        // Takes a script Id. SelectionChanged is raised before the commands are refreshed.
        set
        {
            this.selectedIndex = value;
            this.SelectionChanged();
            this.UpdateCommands();
        }
    }

    public bool IsExecuting
    {
        get
        {
            return this.executing;
        }
    }

    public System.TimeSpan ExecutionTime
    {
        get
        {
            return this.executionTime;
        }
    }

    public IToggleControl ExecuteCommand { get; private set; }

    public IToggleControl ExecuteSelectionCommand { get; private set; }

    public IToggleControl ExecuteStatementCommand { get; private set; }

    public IToggleControl OpenCommand { get; private set; }

    public IToggleControl SaveCommand { get; private set; }

    public IToggleControl StopCommand { get; private set; }

    public IToggleControl NewCommand { get; private set; }

    public IToggleControl RemoveCommand { get; private set; }

    public IToggleControl AddFavoriteCommand { get; private set; }

    public IToggleControl RemoveFavoriteCommand { get; private set; }

    public IToggleControl ResetCommand { get; private set; }

    /// <summary>
    /// Stored only in the workspace's visual options; this property keeps no copy.
    /// </summary>
    public int EditorFontSize
    {
        get
        {
            return this.workareaModel.GetOptionsData().GetVisualOptions().FontSize();
        }
        set
        {
            this.workareaModel.GetOptionsData().GetVisualOptions().SetFontSize(value);
        }
    }

    ///<summary>
    /// 選択がある場合は選択したテキストを、それ以外はスクリプト全体を実行します。
    ///</summary>
    private void ExecuteScriptOrSelection()
    {
        // The selection runs only when HasSelection is true and the trimmed selected text is not
        // empty; otherwise the whole script runs.
        if (this.HasSelection && this.selectedText != string.Empty)
        {
            this.ExecuteSelection();
            return;
        }
        this.ExecuteScript();
    }

    private sealed class ScriptIdMatcher
    {
        public int Id;

        internal bool Matches(ScriptReference script)
        {
            return script.Id == this.Id;
        }
    }

    private sealed class FavoriteIdMatcher
    {
        public int Id;

        internal bool Matches(Favorite favorite)
        {
            return favorite.Id() == this.Id;
        }
    }

    private sealed class FavoriteNameMatcher
    {
        public string Name;

        internal bool Matches(Favorite favorite)
        {
            // Comparison ignores case in the invariant culture, so names differing only in letter
            // case count as duplicates.
            return string.Compare(favorite.FavoriteName(), this.Name, System.StringComparison.InvariantCultureIgnoreCase) == 0;
        }
    }
}
