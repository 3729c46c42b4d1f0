/*
 * Declares interfaces for leveled log writing, an autocomplete item source built on
 * FastColoredTextBox items, a report view, window hosts and the providers that return them,
 * operation status reporting, toggle and value-holder controls, and connection contracts for MySQL
 * and SQL Server databases. Values are read and written through paired methods such as IsEnabled
 * and SetEnabled. Notifications are attached and detached through Add and Remove pairs, each tied
 * to one handler type. IWindowHost is the type that links several of these contracts, since
 * IContextProvider and ISessionProvider both hand one out.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

/// <summary>
/// Each message level is a separate method rather than a level argument, so adding a level means
/// adding a method to every implementer. Clear takes no arguments.
/// </summary>
internal interface ILogWriter
{
    #region Methods

    void Clear();

    void WriteInfo(string message);

    void WriteWarning(string message);

    void WriteError(string message);

    void WriteDebug(string message);
    #endregion
}

internal interface IEntrySource
{
    /// <summary>
    /// Returns an IEnumerator rather than an IEnumerable, so the result is walked once. A caller
    /// that needs a second pass over the items for the same prefix calls Enumerate again instead of
    /// reusing the enumerator.
    /// </summary>
    System.Collections.Generic.IEnumerator<FastColoredTextBoxNS.AutocompleteItem> Enumerate(string prefix);
}

/// <summary>
/// Extends both ITimedOperation and IWidget, so an implementer must also supply every member of
/// those two. AddRange takes a whole sequence of NamespaceStats in one call.
/// </summary>
internal interface IReportView : ITimedOperation, IWidget
{
    #region Methods

    void AddRange(System.Collections.Generic.IEnumerable<NamespaceStats> stats);

    #endregion

    #region Properties

    /// <summary>
    /// Header, Footer, Body and Sidebar each return a different binding type: check, numeric,
    /// taggable and control. Code that reads them cannot treat them uniformly.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding Header();

    [System.Runtime.CompilerServices.SpecialName]
    INumericBinding Footer();

    [System.Runtime.CompilerServices.SpecialName]
    ITaggable Body();

    [System.Runtime.CompilerServices.SpecialName]
    IControlBinding Sidebar();

    #endregion
}

internal interface IContextProvider
{
    #region Properties
    /// <summary>
    /// GetContext sits in a Properties region but carries no SpecialName, unlike
    /// ISessionProvider.Session. Both return the same IWindowHost type.
    /// </summary>
    IWindowHost GetContext();
    #endregion
}

/// <summary>
/// Confirm, Accept, Notify, Fail, Complete and Close3 are separate calls with no return value.
/// AddFinished and RemoveFinished use CancelHandler for the one notification this contract exposes.
/// </summary>
internal interface IOperationStatus
{
    #region Methods

    void Confirm(bool confirmed);

    void Accept();

    /// <summary>
    /// The important flag is passed with each message, so a single status target can receive both
    /// routine and important notices.
    /// </summary>
    void Notify(string message, bool important);

    /// <summary>
    /// Fail receives the Exception object itself rather than its message, so the implementer
    /// chooses how much of it to report.
    /// </summary>
    void Fail(Exception exception);

    void Complete();

    void Close3();

    #endregion

    #region Events Handlers

    [System.Runtime.CompilerServices.SpecialName]
    void AddFinished(CancelHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveFinished(CancelHandler handler);

    #endregion
}

internal interface ISessionProvider
{
    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    IWindowHost Session();
    #endregion
}

internal interface IWriterHandle
{
    #region Methods

    /// <summary>
    /// A newLine flag stands in for separate Write and WriteLine methods. IsOpen is a read-only
    /// state with no matching setter.
    /// </summary>
    void Write(string text, bool newLine);

    [System.Runtime.CompilerServices.SpecialName]
    bool IsOpen();

    #endregion
}

/// <summary>
/// Subscribe takes a JobWork item and Flush takes nothing. IsReadOnly has no setter, unlike
/// IsEnabled and IsVisible, so read-only state can change only inside the implementer.
/// </summary>
internal interface IWindowHost
{
    #region Methods

    void Subscribe(JobWork work);

    void Flush();

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    bool IsEnabled();

    [System.Runtime.CompilerServices.SpecialName]
    void SetEnabled(bool enabled);

    [System.Runtime.CompilerServices.SpecialName]
    bool IsVisible();

    [System.Runtime.CompilerServices.SpecialName]
    void SetVisible(bool visible);

    [System.Runtime.CompilerServices.SpecialName]
    bool IsReadOnly();

    #endregion

    #region Events Handlers

    [System.Runtime.CompilerServices.SpecialName]
    void AddOpened(SimpleCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveOpened(SimpleCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddClosing(SimpleCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveClosing(SimpleCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddResized(SimpleCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveResized(SimpleCallback handler);

    /// <summary>
    /// Moved uses JobMessageCallback and Dropped uses JobErrorCallback, while the other events share
    /// SimpleCallback. Handlers are not interchangeable between them.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddMoved(JobMessageCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveMoved(JobMessageCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddDropped(JobErrorCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveDropped(JobErrorCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddActivated(SimpleCallback handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveActivated(SimpleCallback handler);

    #endregion
}

internal interface ILabelledControl : IRequestPipeline
{
    /// <summary>
    /// All eight members are string getters with no setters, so none of these texts can be changed
    /// through this interface. The interface also requires every member of IRequestPipeline.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    string Caption();

    [System.Runtime.CompilerServices.SpecialName]
    string Label();

    [System.Runtime.CompilerServices.SpecialName]
    string Placeholder();

    [System.Runtime.CompilerServices.SpecialName]
    string Tooltip();

    [System.Runtime.CompilerServices.SpecialName]
    string Prefix();

    [System.Runtime.CompilerServices.SpecialName]
    string Suffix();

    [System.Runtime.CompilerServices.SpecialName]
    string Template();

    [System.Runtime.CompilerServices.SpecialName]
    string Watermark();
}

/// <summary>
/// Public, so SimpleEventHandler, FirstFlagChangedHandler, SecondFlagChangedHandler and
/// TextChangedHandler, which appear in its signatures, must be public too. Checked and Selected are
/// independent flags, each with its own getter and setter.
/// </summary>
public interface IToggleControl
{
    #region Methods

    void Reset();

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    string Text();

    [System.Runtime.CompilerServices.SpecialName]
    void SetText(string text);

    [System.Runtime.CompilerServices.SpecialName]
    bool IsChecked();

    [System.Runtime.CompilerServices.SpecialName]
    void SetChecked(bool value);

    [System.Runtime.CompilerServices.SpecialName]
    bool IsSelected();

    [System.Runtime.CompilerServices.SpecialName]
    void SetSelected(bool selected);

    #endregion

    #region Events Handlers

    [System.Runtime.CompilerServices.SpecialName]
    void AddToggled(SimpleEventHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveToggled(SimpleEventHandler handler);

    /// <summary>
    /// SelectionChanged and Validated use two distinct flag-change handler types, so a handler
    /// written for one cannot be registered on the other.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddSelectionChanged(FirstFlagChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveSelectionChanged(FirstFlagChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddValidated(SecondFlagChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveValidated(SecondFlagChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddEdited(TextChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveEdited(TextChangedHandler handler);

    #endregion
}

/// <summary>
/// A generic holder of a current value of type T with loaded, busy and dirty flags. Only the
/// Changing pair takes a handler generic in T; the other four notification pairs use non-generic
/// handler types.
/// </summary>
internal interface IValueHolder5<T>
{
    #region Methods

    void Clear();

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    T Current();

    [System.Runtime.CompilerServices.SpecialName]
    void SetCurrent(T value);

    /// <summary>
    /// IsLoaded has no setter, unlike IsBusy and IsDirty, so callers can read the loaded state but
    /// cannot set it through this interface.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    bool IsLoaded();

    [System.Runtime.CompilerServices.SpecialName]
    bool IsBusy();

    [System.Runtime.CompilerServices.SpecialName]
    void SetBusy(bool busy);

    [System.Runtime.CompilerServices.SpecialName]
    bool IsDirty();

    [System.Runtime.CompilerServices.SpecialName]
    void SetDirty(bool dirty);

    #endregion

    #region Events Handlers

    [System.Runtime.CompilerServices.SpecialName]
    void AddChanging(ValueChangedHandler<T> handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveChanging(ValueChangedHandler<T> handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddChanged(BoolChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveChanged(BoolChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddLoading(BoolChangedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveLoading(BoolChangedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddLoadedValue(BoolChangedHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveLoadedValue(BoolChangedHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddSaving(RefreshHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveSaving(RefreshHandler2 handler);
    #endregion
}

/// <summary>
/// Parallels ISqlDatabase, but CreateConnection returns a MySqlConnection from the MySql.Data
/// client, and the closing call is Close rather than Disconnect. It also has no view listing.
/// </summary>
internal interface IMySqlDatabase
{
    #region Methods

    void Open();

    System.Collections.Generic.IEnumerable<string> ListTables();

    void Close();

    /// <summary>
    /// MySqlConnection implements IDisposable, so the returned object is something a caller can
    /// dispose once it is finished with it.
    /// </summary>
    MySql.Data.MySqlClient.MySqlConnection CreateConnection();

    #endregion

    #region Properties

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Schema();

    [System.Runtime.CompilerServices.SpecialName]
    IntSetting Options();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Filter();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Mapper();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Parser();

    [System.Runtime.CompilerServices.SpecialName]
    IntSetting Settings();

    #endregion

    #region Events Handlers

    /// <summary>
    /// Connected and Disconnected use handler types specific to this interface, so their handlers
    /// cannot be reused for ISqlDatabase's ConnectedState and DisconnectedState pairs.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddConnected(MySqlSettingsChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveConnected(MySqlSettingsChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddDisconnected(MySqlRefreshedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveDisconnected(MySqlRefreshedHandler handler);

    #endregion
}

/// <summary>
/// CreateConnection returns a System.Data.SqlClient SqlConnection. Compared with IMySqlDatabase, it
/// adds ListViews and the two BooleanValue members Query and Statement.
/// </summary>
internal interface ISqlDatabase
{
    #region Methods

    void Open();

    System.Collections.Generic.IEnumerable<string> ListTables();

    System.Collections.Generic.IEnumerable<string> ListViews();

    void Disconnect();

    System.Data.SqlClient.SqlConnection CreateConnection();

    #endregion

    #region Properties
    [System.Runtime.CompilerServices.SpecialName]
    StringValue Schema();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Query();

    [System.Runtime.CompilerServices.SpecialName]
    BooleanValue Statement();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Builder();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Mapper();

    [System.Runtime.CompilerServices.SpecialName]
    IntSetting Options();

    [System.Runtime.CompilerServices.SpecialName]
    StringValue Parser();

    #endregion

    #region Events Handlers

    [System.Runtime.CompilerServices.SpecialName]
    void AddConnectedState(SqlSettingsChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveConnectedState(SqlSettingsChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddDisconnectedState(SqlRefreshedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveDisconnectedState(SqlRefreshedHandler handler);

    #endregion
}
