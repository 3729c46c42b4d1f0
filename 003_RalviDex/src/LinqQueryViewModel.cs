/*
 * View model for a LINQ query editor bound to one database and collection. The constructor only
 * wires command objects and empty text holders. ConfigureOwner must follow before anything touches
 * the database: it subscribes to workspace changes, loads the saved code and class library list,
 * and inserts a starter template when no code was saved. A run checks that a class library is set,
 * hands the library list and query text to DynamicLinqRunner, pushes the documents to the data
 * viewer, and raises queryCompleted. Finish writes the editor state back to per-server,
 * per-database options.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using RalviDex.Linq;

internal class LinqQueryViewModel : ViewModelBase, IMenuButton
{
    private readonly IWorkspace workareaModel;

    private readonly IMessageBox informationDialog;

    private readonly IDocumentBatch dataViewerModel;

    private readonly IToggleControl executeCommand;

    private readonly IToggleControl stopCommand;

    private readonly IToggleControl cancelCommand;

    /// <summary>
    /// Holds the query code; it is exposed as Rim2 and saved as the Code setting.
    /// </summary>
    private readonly ColorBrush queryText;

    /// <summary>
    /// Semicolon-separated class library entries; exposed as Ring and split on ';' when a query
    /// runs.
    /// </summary>
    private readonly ColorBrush classLibraries;

    /// <summary>
    /// Written by SetWidth and read by Height, and persisted as ScriptEditorHeight; it stays 300
    /// until LoadSettings replaces it.
    /// </summary>
    private int scriptEditorHeight;

    private ClickedHandler queryStarted;

    private HoveredHandler queryCompleted;

    private PressedHandler optionsChanged;

    private ClassLibraryMissingHandler classLibraryMissing;

    /// <summary>
    /// Read by CancelQuery and UpdateCommands; marked volatile so a read on another thread sees the
    /// latest write.
    /// </summary>
    private volatile bool isRunning;

    /// <summary>
    /// Non-null only from the start of the try block in ExecuteQueryAsync until its finally resets
    /// it.
    /// </summary>
    private CancellationTokenSource cancellationTokenSource;

    private IMongoRepository database;

    private string collectionName;

    public LinqQueryViewModel(IWorkspace workareaModel, ISettingLookup confirmationDialog, IMessageBox informationDialog, IDocumentBatch dataViewerModel)
    {
        if (workareaModel == null)
        {
            throw new ArgumentNullException("workareaModel");
        }

        if (confirmationDialog == null)
        {
            throw new ArgumentNullException("confirmationDialog");
        }

        if (informationDialog == null)
        {
            throw new ArgumentNullException("informationDialog");
        }

        if (dataViewerModel == null)
        {
            throw new ArgumentNullException("dataViewerModel");
        }

        this.workareaModel = workareaModel;
        this.informationDialog = informationDialog;
        this.dataViewerModel = dataViewerModel;
        // Execute is bound to RunQuery, while stop and cancel are both bound to CancelQuery and so
        // behave identically.
        this.executeCommand = new ChangeNotifier(RunQuery);
        this.stopCommand = new ChangeNotifier(CancelQuery);
        this.cancelCommand = new ChangeNotifier(CancelQuery);
        this.queryText = new ColorBrush(String.Empty);
        // Any edit of the query text re-applies the command states.
        this.Rim2().SubscribeValueChanged(OnQueryTextChanged);
        this.classLibraries = new ColorBrush(String.Empty);
        this.SetWidth(300);
    }

    /// <summary>
    /// The order matters. InsertTemplate follows LoadSettings, so its Rim2().IsValueEmpty() check sees
    /// the saved code rather than the empty initial text. RaiseCompleted goes last so Completed handlers
    /// see the loaded state.
    /// </summary>
    public void ConfigureOwner(IMongoRepository database, string collectionName)
    {
        if (database == null)
        {
            throw new ArgumentNullException("database");
        }

        // An empty name passes this check and makes InsertTemplate fall back to myCollection1.
        if (collectionName == null)
        {
            throw new ArgumentNullException("collectionName");
        }

        this.database = database;
        this.collectionName = collectionName;
        // Finish detaches this handler with RemoveStateChanged.
        this.workareaModel.AddStateChanged(OnModelChanged);
        this.workareaModel.GetOptions().GetShellOptions().AddChangedHandler(OnOptionsChanged);
        // For example, a database titled sales gives the name sales.LINQ Query.
        this.SetName($"{this.database.Title}.LINQ Query");
        this.LoadSettings();
        this.InsertTemplate();
        this.RaiseCompleted();
    }

    public override ConnectionDescriptor GetContext()
    {
        // The second argument joins the server and database titles with a slash, for example
        // local/sales.
        return new ShellFactory(this.Caption(), this.database.Server.Title + "/" + this.database.Title, "linqquery", this.database.Server.Title, this.database.Title, string.Empty);
    }

    private void UpdateCommands()
    {
        // Execute's state is always the inverse of stop's and cancel's: idle checks execute, and
        // running checks the other two.
        this.Badge2().SetChecked(!this.isRunning);
        this.Glow().SetChecked(this.isRunning);
        this.Halo().SetChecked(this.isRunning);
    }

    private async Task ExecuteQueryAsync()
    {
        // Set before queryStarted is raised, so handlers and UpdateCommands already see the
        // running state.
        this.isRunning = true;
        this.queryStarted?.Invoke();
        this.UpdateCommands();

        var error = string.Empty;
        string resultText;
        IList<BsonDocument> queryResult;

        var linqDatabase = new LinqDatabase(this.database);
        // The class library text is split on ';' with empty entries dropped, so "a.dll;;b.dll;"
        // yields the two entries a.dll and b.dll.
        var linqQuery = new DynamicLinqRunner(this.Ring().Get().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries), this.Rim2().Get(), linqDatabase);

        try
        {
            // A fresh source is created for each run; CancelQuery cancels this token.
            this.cancellationTokenSource = new CancellationTokenSource();

            var result = await linqQuery.ExecuteAsync(this.cancellationTokenSource.Token);

            resultText = result.ResultText();
            queryResult = result.Documents();
        }
        catch (Exception exception)
        {
            // Any exception from the runner or from reading its result becomes the message in
            // error, with empty result text and null documents.
            error = exception.Message;
            resultText = string.Empty;
            queryResult = null;
        }
        finally
        {
            // Reset in finally so isRunning cannot stay true after a failed run, which would leave
            // the commands in the running state.
            this.isRunning = false;
            this.cancellationTokenSource = null;
        }

        this.UpdateCommands();
        // A null result loads an empty list; otherwise the documents are copied into a new list
        // before loading.
        this.dataViewerModel.LoadDocuments(new List<BsonDocument>(queryResult ?? new List<BsonDocument>()));
        // The third argument is false exactly when an exception was caught, which lets handlers
        // tell failure from an empty result.
        this.queryCompleted?.Invoke(error, resultText, queryResult != null);
    }

    /// <summary>
    /// Returns false, shows the message and raises classLibraryMissing when Ring().IsValueEmpty() is
    /// true. Returns true otherwise.
    /// </summary>
    private bool CheckClassLibrary()
    {
        if (!this.Ring().IsValueEmpty())
        {
            return true;
        }

        this.informationDialog.ShowMessage("To use LINQ Query you need to specify .Net class library that contains your database schema.", "OK", "Information");
        this.classLibraryMissing?.Invoke();
        return false;
    }

    private void CancelQuery()
    {
        // Does nothing when idle, so CanExecute or repeated stop clicks have no effect.
        if (!this.isRunning)
        {
            return;
        }

        this.cancellationTokenSource.Cancel();
    }

    protected override bool CanExecute()
    {
        // Always allows the close, cancelling any running query first; Cancel only signals the
        // token and does not wait for the run to end.
        this.CancelQuery();
        return true;
    }

    /// <summary>
    /// Saves first, then drops the model subscription (the viewer model holds none to release).
    /// </summary>
    protected override void Finish()
    {
        this.SaveSettings();
        this.workareaModel.RemoveStateChanged(OnModelChanged);
    }

    private void InsertTemplate()
    {
        // Only fills an empty editor, so saved code loaded by LoadSettings is kept.
        if (!this.Rim2().IsValueEmpty())
        {
            return;
        }

        // The raw name becomes the collection string in the generated GetCollection call, and its
        // formatted form becomes the document type argument.
        var collectionName = this.collectionName != string.Empty ? this.collectionName : "myCollection1";
        var collectionNameCamelCase = IdentifierFormatter.FormatCapitalized(collectionName, true);
        this.Rim2().Set(
            "using System.Collections;\r\n" +
            "using System.Collections.Generic;\r\n" +
            "using System.Linq;\r\n" +
            "// MongoDB C# Driver namespaces.\r\n" +
            "using MongoDB.Driver;\r\n" +
            "using MongoDB.Driver.Linq;\r\n" +
            "// Internal namespace of NoSQL Manager for MongoDB that contains LinqDatabase class.\r\n" +
            "using RalviDex.Linq;\r\n" +
            "// Please specify namespace(s) from your class library that contains database schema classes.\r\n" +
            "using myNamespace;\r\n" +
            "\r\n" +
            "// Please do not change this name.\r\n" +
            "namespace Linq\r\n" +
            "{\r\n" +
            "    // Please do not change this class name.\r\n" +
            "    public class Query\r\n" +
            "    { \r\n" +
            "        // In this method you can write a LINQ query. \r\n" +
            "        // Return value of this method should be the query result.\r\n" +
            "        // LinqDatabase – internal class of NoSQL Manager for MongoDB, \r\n" +
            "        // contains one method only MongoCollection<T> GetCollection<T>(string name).\r\n" +
            "        public IEnumerable GetResult(LinqDatabase database)\r\n" +
            "        {\r\n" +
            "            // The basic idea behind writing a LINQ query is to start from a collection variable\r\n" +
            "            // and begin the LINQ query by calling the AsQueryable<TDocument>() method.\r\n" +
            "            // After that it’s all standard LINQ.\r\n" +
            $"            var collection = database.GetCollection<{collectionNameCamelCase}>(\"{collectionName}\").AsQueryable();\r\n" +
            "            var result = from item in collection\r\n" +
            "                         select item;\r\n" +
            "            return result;\r\n" +
            "        }\r\n" +
            "    }\r\n" +
            "}");
    }

    private void LoadSettings()
    {
        // FindOrCreate keys by server title and database title, so each database keeps its own
        // code, library list and editor height.
        var key = this.GetLinqOptions().Databases.FindOrCreate(this.database.Server.Title, this.database.Title);

        this.Rim2().Set(key.Code);
        this.Ring().Set(key.ClassLibrary);
        // Replaces the 300 default with the saved editor height.
        this.SetWidth(key.ScriptEditorHeight);
    }

    private void SaveSettings()
    {
        var key = this.GetLinqOptions().Databases.FindOrCreate(this.database.Server.Title, this.database.Title);

        key.Code = this.Rim2().Get();
        key.ClassLibrary = this.Ring().Get();
        // Height returns the value that SetWidth stored in LoadSettings.
        key.ScriptEditorHeight = this.Height();
    }

    private void OnModelChanged(IItem node, ConnectionEventKind changeKind)
    {
        // Reference comparison: only events about this exact database object pass, and any other
        // node yields null and is ignored.
        var collection = node == this.database ? node as IMongoRepository : null;

        if (collection != null)
        {
            // Closes when the database is disabled, whatever the change kind, or when it is
            // removed.
            if (!collection.IsEnabled || changeKind == ConnectionEventKind.Removed)
            {
                // Text goes straight to the close without CanExecute, so no cancel happens
                // here.
                this.Text();
            }
        }
    }

    private void OnOptionsChanged()
    {
        // Relays shell option changes to optionsChanged subscribers.
        this.optionsChanged?.Invoke();
    }

    public IToggleControl Badge2()
    {
        return this.executeCommand;
    }

    public IToggleControl Glow()
    {
        return this.stopCommand;
    }

    public IToggleControl Halo()
    {
        return this.cancelCommand;
    }

    public ColorBrush Rim2()
    {
        return this.queryText;
    }

    public ColorBrush Ring()
    {
        return this.classLibraries;
    }

    public string Tag()
    {
        return this.workareaModel.GetOptions().GetShellOptions().GetFontFamily();
    }

    public int Width()
    {
        // Returns the shell font size, not the editor height.
        return this.workareaModel.GetOptions().GetShellOptions().GetFontSize();
    }

    public int Height()
    {
        return this.scriptEditorHeight;
    }

    public void SetWidth(int height)
    {
        this.scriptEditorHeight = height;
    }

    public IDocumentBatch Menu()
    {
        return this.dataViewerModel;
    }

    private LinqQueryOptions GetLinqOptions()
    {
        return this.workareaModel.GetOptions().GetLinqQueryOptions();
    }

    public string Hint()
    {
        return "www.query-help.example/linq-query";
    }

    public void AddClicked(ClickedHandler value)
    {
        // Same compare-and-swap loop as the other Add and Remove pairs: it retries until the field
        // still holds the value the new delegate was built from.
        var current = this.queryStarted;
        ClickedHandler previous;

        do
        {
            previous = current;

            var combined = (ClickedHandler)Delegate.Combine(previous, value);

            current = Interlocked.CompareExchange(ref this.queryStarted, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveClicked(ClickedHandler value)
    {
        var current = this.queryStarted;
        ClickedHandler previous;

        do
        {
            previous = current;

            var combined = (ClickedHandler)Delegate.Remove(previous, value);

            current = Interlocked.CompareExchange(ref this.queryStarted, combined, previous);
        }
        while (current != previous);
    }

    public void AddHovered(HoveredHandler value)
    {
        // queryCompleted subscribers receive the error text, the result text and the success flag.
        var current = this.queryCompleted;
        HoveredHandler previous;

        do
        {
            previous = current;

            var combined = (HoveredHandler)Delegate.Combine(previous, value);

            current = Interlocked.CompareExchange(ref this.queryCompleted, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveHovered(HoveredHandler value)
    {
        var current = this.queryCompleted;
        HoveredHandler previous;

        do
        {
            previous = current;

            var combined = (HoveredHandler)Delegate.Remove(previous, value);

            current = Interlocked.CompareExchange(ref this.queryCompleted, combined, previous);
        }
        while (current != previous);
    }

    public void AddPressed(PressedHandler value)
    {
        // optionsChanged is raised from OnOptionsChanged.
        var current = this.optionsChanged;
        PressedHandler previous;

        do
        {
            previous = current;

            var combined = (PressedHandler)Delegate.Combine(previous, value);

            current = Interlocked.CompareExchange(ref this.optionsChanged, combined, previous);
        }
        while (current != previous);
    }

    public void RemovePressed(PressedHandler value)
    {
        var current = this.optionsChanged;
        PressedHandler previous;

        do
        {
            previous = current;

            var combined = (PressedHandler)Delegate.Remove(previous, value);

            current = Interlocked.CompareExchange(ref this.optionsChanged, combined, previous);
        }
        while (current != previous);
    }

    public void AddReleased(ClassLibraryMissingHandler value)
    {
        // classLibraryMissing is raised from CheckClassLibrary when the library list is empty.
        var current = this.classLibraryMissing;
        ClassLibraryMissingHandler previous;

        do
        {
            previous = current;

            var combined = (ClassLibraryMissingHandler)Delegate.Combine(previous, value);

            current = Interlocked.CompareExchange(ref this.classLibraryMissing, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveReleased(ClassLibraryMissingHandler value)
    {
        var current = this.classLibraryMissing;
        ClassLibraryMissingHandler previous;

        do
        {
            previous = current;

            var combined = (ClassLibraryMissingHandler)Delegate.Remove(previous, value);

            current = Interlocked.CompareExchange(ref this.classLibraryMissing, combined, previous);
        }
        while (current != previous);
    }

    public override Color? HighlightColor()
    {
        // The null-conditional chain returns null if the database, its server or its properties
        // are missing, including before ConfigureOwner runs.
        return this.database?.Server?.Properties?.TagColor;
    }

    public override IPaintHandler Host()
    {
        // Null until ConfigureOwner sets the database.
        return this.database;
    }

    private async void RunQuery()
    {
        // A failed check ends the command here, after the message has been shown, and no query
        // state changes.
        if (!this.CheckClassLibrary())
        {
            return;
        }

        // As async void, this returns to the command at the first await while the query continues.
        await this.ExecuteQueryAsync();
    }

    private void OnQueryTextChanged(string text)
    {
        // The new text itself is not needed; any change just re-applies the command states.
        this.UpdateCommands();
    }
}
