/*
 * Declares interfaces that describe components only by the shape of their members: an
 * index-addressed set of entries built on IWidget, a batch writer for BSON documents, a document
 * writer that inserts one or many BSON documents, and a form control with header, footer, title
 * and mode settings. Values that behave like properties are read and written through pairs of
 * plain methods such as Title and SetTitle, marked SpecialName. Events are subscribed and
 * unsubscribed through Add and Remove pairs, and each pair takes one specific handler type. An
 * implementer must supply every member, and the caller decides the order of calls.
 */
#region Using Directives

using DevExpress.Utils;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#endregion

/// <summary>
/// Contract for a set of keyed entries with per-entry enabled flags, exposed as several
/// IColumnView views plus paired event subscriptions. Everything in IWidget is also
/// required.
/// </summary>
internal interface IRecordSet : IWidget
{
    #region Properties

    /// <summary>
    /// None of the view accessors take arguments, so the implementing class alone decides which
    /// entries each view covers. Callers can only choose among the eleven named accessors, Items
    /// through Transactions.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Items();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Keys();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Values();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Filters();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Sorts();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Projections();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Indexes();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Options();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Sessions();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Cursors();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Transactions();

    #endregion

    #region Methods

    void Rename(string name);

    void Import(string path);

    void Export(string path);

    void Wait(TimeSpan timeout);

    void Reset();

    void Remove(string name);

    void Skip(int count);

    /// <summary>
    /// AddEntry sets position, key, value and enabled flag in one call. The later methods split a
    /// change: Update never takes a key, Replace never takes an enabled flag, and Retire and Delete
    /// take only the position.
    /// </summary>
    void AddEntry(int index, string key, string value, bool enabled);

    void Delete(int index);

    void Update(int index, string value, bool enabled);

    void Replace(int index, string key, string value);

    void Retire(int index);

    /// <summary>
    /// Assign takes the key before the index, the reverse of the parameter order in AddEntry and
    /// Replace, so swapped arguments here still compile when both are literals of the right types.
    /// </summary>
    void Assign(string key, int index);

    #endregion

    #region Properties

    /// <summary>
    /// Length and SetLength are a getter and setter pair of ordinary methods rather than a C#
    /// property, so a caller changes the length by calling SetLength(n), not by assignment.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    int Length();

    [System.Runtime.CompilerServices.SpecialName]
    void SetLength(int length);

    #endregion

    #region Event Handlers

    /// <summary>
    /// Each notification has an Add and Remove pair sharing one handler type. Across the six pairs
    /// there are six different handler types, so a handler written for one notification cannot be
    /// registered on another.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddChanged(ScriptTextChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveChanged(ScriptTextChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddLoaded(SelectedIndexChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveLoaded(SelectedIndexChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddSaved(ScriptClosedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveSaved(ScriptClosedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddFailed(SelectedTextChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveFailed(SelectedTextChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddClosed(SelectedLineChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveClosed(SelectedLineChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddRefreshed(FavoriteOpenedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveRefreshed(FavoriteOpenedHandler handler);

    #endregion
}

/// <summary>
/// Pairs Start and Stop with InsertMany for BSON documents and several single-flag setters. Writer
/// and Reader return control bindings, while Outbox and Inbox return column views. Nothing in these
/// signatures ties any of them to a call order.
/// </summary>
internal interface IBatchWriter
{
    #region Methods

    void Start();

    void Stop();

    /// <summary>
    /// Accepts any IEnumerable of BsonDocument, including a lazily produced sequence. Unlike
    /// IDocumentWriter.InsertBatch, it takes no flush flag.
    /// </summary>
    void InsertMany(System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonDocument> documents);

    void Apply(ViewData viewData);

    void Configure(string name, int size);

    void SetEnabled(bool enabled);

    void SetVerbose(bool verbose);

    void Select(System.Collections.Generic.IEnumerable<string> fields);

    void SetBuffered(bool buffered);

    [System.Runtime.CompilerServices.SpecialName]
    IControlBinding Writer();

    [System.Runtime.CompilerServices.SpecialName]
    IControlBinding Reader();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Outbox();

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Inbox();

    /// <summary>
    /// Progress, Completed, Error, Cancelled, Started and Stopped each use a different handler
    /// type, so each subscription needs its own delegate of the matching type.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddProgress(DocumentInsertHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveProgress(DocumentInsertHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddCompleted(DocumentUpdateHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveCompleted(DocumentUpdateHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddError(DocumentsDeleteHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveError(DocumentsDeleteHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddCancelled(FieldModifyHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveCancelled(FieldModifyHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddStarted(FieldSetHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveStarted(FieldSetHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddStopped(FieldRemoveHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveStopped(FieldRemoveHandler handler);
    #endregion
}

/// <summary>
/// The only public interface among these four. Because it is public, ViewData, IColumnView and the
/// BSON document type used in its signatures must be public as well, or the build fails. InsertOne
/// and InsertBatch each take a flush flag, so the caller chooses the flush behaviour per call
/// rather than once per writer.
/// </summary>
public interface IDocumentWriter
{
    #region Methods

    void Execute(ViewData viewData);

    void InsertBatch(System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonDocument> documents, bool flush);

    void InsertOne(MongoDB.Bson.BsonDocument document, bool flush);

    [System.Runtime.CompilerServices.SpecialName]
    IColumnView Target();
    #endregion
}

/// <summary>
/// Most values here come as getter and setter pairs marked SpecialName. Tag and Attach also read
/// and write a value, an object, but they are the only members of the Properties region without
/// SpecialName, and their names do not match each other.
/// </summary>
internal interface IFormControl2
{
    #region Methods

    void ShowHeader(bool visible);

    void ShowFooter(bool visible);

    void Resize(string name, int size);

    /// <summary>
    /// Validate is the only member of the Methods region that returns a value. It reports a bool,
    /// and the force flag is passed in by the caller.
    /// </summary>
    bool Validate(bool force);

    void Refresh();
    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    string Title();

    [System.Runtime.CompilerServices.SpecialName]
    void SetTitle(string title);

    [System.Runtime.CompilerServices.SpecialName]
    bool IsActive();

    [System.Runtime.CompilerServices.SpecialName]
    void SetActive(bool active);

    object Tag();

    void Attach(object value);

    /// <summary>
    /// Mode, Layout and Alignment use BsonDataType, DateTimeFormat and RemoveMode. Each setter
    /// takes exactly the type its getter returns, so a value read can be written back unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    BsonDataType Mode();

    [System.Runtime.CompilerServices.SpecialName]
    void SetMode(BsonDataType mode);

    [System.Runtime.CompilerServices.SpecialName]
    DateTimeFormat Layout();

    [System.Runtime.CompilerServices.SpecialName]
    void SetLayout(DateTimeFormat layout);

    [System.Runtime.CompilerServices.SpecialName]
    RemoveMode Alignment();

    [System.Runtime.CompilerServices.SpecialName]
    void SetAlignment(RemoveMode alignment);

    [System.Runtime.CompilerServices.SpecialName]
    Delegate104 Handler();

    [System.Runtime.CompilerServices.SpecialName]
    void SetHandler(Delegate104 handler);
    #endregion
}
