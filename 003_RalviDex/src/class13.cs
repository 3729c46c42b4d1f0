/*
 * Declares interfaces for configurable items, timers, a wide grid control, setting lookups, error
 * logging, message dialogs, path resolution, affix and key/value settings, connection details and
 * a content node. Most state is exposed through getter methods, with setter methods only where the
 * interface offers one. Most notifications use Add and Remove pairs tied to a single handler type.
 * IGridControl is the widest contract: it is bound to an IDocumentLoader under a name, filtered
 * and sorted by strings, and exposes many StringValue, BooleanValue, IToggleControl and
 * string-sequence accessors.
 */
#region Using Directives

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#endregion

/// <summary>
/// Extends IRequestPipeline. Attach hands over an IMongoRepository and Verify returns a bool. Name
/// and Names are read-only, while Description, Path and Enabled can also be set.
/// </summary>
internal interface IConfigurable : IRequestPipeline
{
    #region Methods

    void Attach(IMongoRepository repository);

    bool Verify();

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    string Name();

    [System.Runtime.CompilerServices.SpecialName]
    string[] Names();

    [System.Runtime.CompilerServices.SpecialName]
    string Description();

    [System.Runtime.CompilerServices.SpecialName]
    void SetDescription(string description);

    [System.Runtime.CompilerServices.SpecialName]
    string Path();

    [System.Runtime.CompilerServices.SpecialName]
    void SetPath(string path);

    [System.Runtime.CompilerServices.SpecialName]
    bool Enabled();

    [System.Runtime.CompilerServices.SpecialName]
    void SetEnabled(bool enabled);

    #endregion
}

/// <summary>
/// IsRunning and Count are read-only. Tick and Timeout use different handler types, MessageHandler
/// and CompletedHandler2, so their handlers are not interchangeable.
/// </summary>
internal interface ITimerHandle
{
    #region Methods

    void Start();

    void Stop();

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    bool IsRunning();

    [System.Runtime.CompilerServices.SpecialName]
    int Count();

    #endregion

    #region Events Handlers
    [System.Runtime.CompilerServices.SpecialName]
    void AddTick(MessageHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveTick(MessageHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddTimeout(CompletedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveTimeout(CompletedHandler2 handler);
    #endregion
}

internal interface IGridControl
{
    #region Methods

    /// <summary>
    /// Bind takes the loader together with a name, and Filter and Sort take a single string each.
    /// Clear takes nothing.
    /// </summary>
    void Bind(IDocumentLoader loader, string name);

    void Clear();

    void Filter(string filter);

    void Sort(string field);

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    bool IsVisible();

    [System.Runtime.CompilerServices.SpecialName]
    bool IsEditable();

    [System.Runtime.CompilerServices.SpecialName]
    bool IsRequired();

    /// <summary>
    /// Header, Footer, Column, Row and the later Checkbox all return IToggleControl. Each one
    /// therefore carries its own text, checked and selected state, and toggle notifications.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    IToggleControl Header();

    [System.Runtime.CompilerServices.SpecialName]
    IToggleControl Footer();

    [System.Runtime.CompilerServices.SpecialName]
    IToggleControl Column();

    [System.Runtime.CompilerServices.SpecialName]
    IToggleControl Row();

    /// <summary>
    /// Keys and Values are ICollection of string, so callers can add or remove entries through them
    /// when the collection's IsReadOnly is false. Options, Tabs, Choices, Suggestions and Hints are
    /// plain IEnumerable of string and only enumerable through this interface.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    System.Collections.Generic.ICollection<string> Keys();

    [System.Runtime.CompilerServices.SpecialName]
    System.Collections.Generic.ICollection<string> Values();

    /// <summary>
    /// Alignment has only a getter, while Mode is read and written through the ExportFormat pair.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    ExportState Alignment();

    [System.Runtime.CompilerServices.SpecialName]
    ExportFormat Mode();

    [System.Runtime.CompilerServices.SpecialName]
    void SetMode(ExportFormat mode);

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Editor();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Renderer();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Formatter();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Binder();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Validator();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Converter();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Sorter();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Grouper();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Aggregator();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Summarizer();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Template();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Style();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Tooltip();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Menu();

    [System.Runtime.CompilerServices.SpecialName]
    System.Collections.Generic.IEnumerable<string> Options();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Toolbar();

    [System.Runtime.CompilerServices.SpecialName]
    System.Collections.Generic.IEnumerable<string> Tabs();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Panel();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Legend();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Axis();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Grid();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Chart();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Pager();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Scroller();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Anchor();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Placeholder();

    [System.Runtime.CompilerServices.SpecialName]
    System.Collections.Generic.IEnumerable<string> Choices();

    [System.Runtime.CompilerServices.SpecialName]
    System.Collections.Generic.IEnumerable<string> Suggestions();

    [System.Runtime.CompilerServices.SpecialName]
    System.Collections.Generic.IEnumerable<string> Hints();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Button();

    [System.Runtime.CompilerServices.SpecialName]
    IToggleControl Checkbox();

    #endregion

    #region Events Handlers

    /// <summary>
    /// Selecting takes a FieldAddedHandler, a handler type used by no other pair in this interface.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddSelecting(FieldAddedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveSelecting(FieldAddedHandler handler);

    /// <summary>
    /// Edit and Committed share ActionHandler3, so one handler instance can be attached to both.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddEdit(ActionHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveEdit(ActionHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddCommitted(ActionHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveCommitted(ActionHandler3 handler);

    /// <summary>
    /// Sorted, Clicked and Hovered each take a handler type of their own, unlike the shared
    /// ActionHandler3 pair above.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddSorted(EventKindHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveSorted(EventKindHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddClicked(AttributeHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveClicked(AttributeHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddHovered(DeletingHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveHovered(DeletingHandler handler);

    #endregion
}

internal interface ISettingLookup
{
    /// <summary>
    /// Lookup returns a ConfirmationResult rather than a string. Contains tests for the same string
    /// key separately and reports only a bool.
    /// </summary>
    ConfirmationResult Lookup(string key);

    bool Contains(string key);
}

internal interface IErrorLogger
{
    #region Methods

    /// <summary>
    /// Three entry points cover logging an exception, a bare message, or a message with its source.
    /// In LogEntry the source comes first and the message second, and both are strings, so swapped
    /// arguments still compile.
    /// </summary>
    void LogException(Exception exception);

    void LogMessage(string message);

    void LogEntry(string source, string message);

    #endregion
}

public interface IMessageBox
{
    /// <summary>
    /// Optional parameter defaults are compiled into each call site. Changing "OK" or "Information"
    /// here reaches existing callers only after they are rebuilt.
    /// </summary>
    void ShowMessage(string message, string button = "OK", string caption = "Information");
}

/// <summary>
/// Has the same ShowMessage signature and defaults as IMessageBox, but the two interfaces are
/// unrelated, so an IMessageDialog reference cannot be used where an IMessageBox is required.
/// </summary>
internal interface IMessageDialog
{
    #region Methods

    void ShowMessage(string message, string button = "OK", string caption = "Information");

    void Dismiss();

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    string Caption();

    [System.Runtime.CompilerServices.SpecialName]
    void SetCaption(string caption);

    [System.Runtime.CompilerServices.SpecialName]
    string Icon();

    [System.Runtime.CompilerServices.SpecialName]
    void SetIcon(string icon);

    #endregion
}

public interface IPathResolver
{
    #region Methods

    /// <summary>
    /// The bool reports success and the resolved path comes back through path. Because path is ref
    /// rather than out, the caller must assign it before the call, and the implementer may read
    /// that incoming value. create defaults to false.
    /// </summary>
    bool TryResolve(string folder, string fileName, ref string path, bool create = false);

    #endregion
}

internal interface IAffixSettings
{
    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    string Prefix();

    [System.Runtime.CompilerServices.SpecialName]
    void SetPrefix(string prefix);

    [System.Runtime.CompilerServices.SpecialName]
    string Suffix();

    [System.Runtime.CompilerServices.SpecialName]
    void SetSuffix(string suffix);

    [System.Runtime.CompilerServices.SpecialName]
    string Separator();

    [System.Runtime.CompilerServices.SpecialName]
    void SetSeparator(string separator);

    #endregion

    #region Methods

    /// <summary>
    /// value is passed by ref, so it serves as both input and output and must be assigned by the
    /// caller before the call.
    /// </summary>
    bool TryParse(ref string value);

    #endregion
}

internal interface IKeyValueSetting
{
    #region Methods

    /// <summary>
    /// As with TryParse, value travels by ref in both directions. Key, Value and Default are
    /// strings with setters, while Timeout is an int.
    /// </summary>
    bool TryGetValue(ref string value);

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    string Key();

    [System.Runtime.CompilerServices.SpecialName]
    void SetKey(string key);

    [System.Runtime.CompilerServices.SpecialName]
    string Value();

    [System.Runtime.CompilerServices.SpecialName]
    void SetValue(string value);

    [System.Runtime.CompilerServices.SpecialName]
    string Default();

    [System.Runtime.CompilerServices.SpecialName]
    void SetDefault(string value);

    [System.Runtime.CompilerServices.SpecialName]
    int Timeout();

    [System.Runtime.CompilerServices.SpecialName]
    void SetTimeout(int timeout);

    #endregion
}

/// <summary>
/// All five members are getters with no setters. Password is returned as a plain string, like the
/// other connection details.
/// </summary>
internal interface IConnectionInfo
{
    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    string Host();

    [System.Runtime.CompilerServices.SpecialName]
    string User();

    [System.Runtime.CompilerServices.SpecialName]
    string Password();

    [System.Runtime.CompilerServices.SpecialName]
    string Database();

    [System.Runtime.CompilerServices.SpecialName]
    bool IsConnected();

    #endregion
}

/// <summary>
/// Extends IAccessible. Rename is its only method, and Content, Container and Header are read-only
/// bindings of three different types.
/// </summary>
internal interface IContentNode : IAccessible
{
    #region Methods

    void Rename(string name);

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    ITaggable Content();

    [System.Runtime.CompilerServices.SpecialName]
    ITextBinding Container();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding Header();

    #endregion
}
