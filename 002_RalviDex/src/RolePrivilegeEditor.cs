/*
 * Edits one role privilege: the resource it applies to (a database with an optional collection,
 * the cluster, or any resource) and the actions allowed on that resource. The change handlers of
 * the three observable toggles keep them mutually exclusive, reload the catalog of available
 * actions and raise the changed event. Selected actions are kept in a separate list for each
 * resource kind, so switching kinds keeps each choice, and GetCollectionNamesList returns the list
 * for the current kind. GetPrivilege or SetPrivilege must run first because they set the document
 * entry the handlers read. Both return null unless confirmed is set, and only ApplyChanges sets
 * it.
 */
using System;
using System.Collections.Generic;
using SolbeDex.MongoDB.Common;

internal sealed class RolePrivilegeEditor : StatefulBase, IPrivilegeEditor2, IPageActions
{
  private bool isModified;
  private readonly TextObservable databaseName;
  private readonly ObservableValues collectionName;
  private readonly BoolSetting databaseResource;
  private readonly BoolSetting clusterResource;
  private readonly BoolSetting anyResource;
  private ChangeHandler changed;
  private readonly IErrorLogger2 errorLogger;
  private IDocumentEntry documentEntry;
  /// <summary>
  /// Selected actions for each resource kind: collection, database, cluster and any. SetRoleNames
  /// replaces them and LoadPrivilege clears them.
  /// </summary>
  private List<string> collectionActions;
  private List<string> databaseActions;
  private List<string> clusterActions;
  private List<string> anyResourceActions;
  /// <summary>
  /// Actions the catalog offers for the current resource kind. Each loader clears it before adding,
  /// so it never mixes kinds.
  /// </summary>
  private readonly List<string> availableActions;
  private bool confirmed;
  /// <summary>
  /// Database and collection names stashed when the cluster or any toggle is chosen, and restored
  /// when database is chosen again.
  /// </summary>
  private string savedDatabaseName;
  private string savedCollectionName;

  public RolePrivilegeEditor(IErrorLogger2 errorLogger)
  {
    if (errorLogger == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399399845));
    this.errorLogger = errorLogger;
    this.collectionActions = new List<string>();
    this.databaseActions = new List<string>();
    this.clusterActions = new List<string>();
    this.anyResourceActions = new List<string>();
    this.availableActions = new List<string>();
    this.savedDatabaseName = string.Empty;
    this.savedCollectionName = string.Empty;
    this.databaseName = new ObservableValues(string.Empty);
    // Changing the database name rebuilds the collection choices. Changing the collection switches
    // between collection actions and database actions.
    this.GetName().AddChangedHandler(new ValueChangedHandler<string>(this.OnDatabaseNameChanged));
    this.collectionName = new ObservableValues(string.Empty);
    this.GetRoleLabel().AddChangedHandler(new ValueChangedHandler<string>(this.OnCollectionNameChanged));
    this.databaseResource = new BoolSetting(true);
    this.GetDatabaseOption().AddChangedHandler(new ValueChangedHandler<bool>(this.OnDatabaseResourceChanged));
    this.clusterResource = new BoolSetting(false);
    this.GetWriteLabel().AddChangedHandler(new ValueChangedHandler<bool>(this.OnClusterResourceChanged));
    this.anyResource = new BoolSetting(false);
    // Same steps as OnClusterResourceChanged with the two toggles swapped: clear the others, stash
    // and blank the names, load any-resource actions, then raise changed.
    this.GetAdminLabel().AddChangedHandler(isSelected =>
    {
      if (isSelected)
      {
        this.GetDatabaseOption().SetValue(false);
        this.GetWriteLabel().SetValue(false);
        this.savedDatabaseName = this.GetName().GetValue();
        this.GetName().SetValue(string.Empty);
        this.savedCollectionName = this.GetRoleLabel().GetValue();
        this.GetRoleLabel().SetValue(string.Empty);
        this.LoadAnyResourceActions();
        ChangeHandler handler = this.changed;
        if (handler != null)
          handler();
      }
      this.UpdateEnabledState();
    });
  }

  /// <summary>
  /// Starts a new privilege as a database privilege on the entry's tooltip value with no
  /// collection. Returns null unless ApplyChanges has set confirmed by the time NotifyIfReady
  /// returns.
  /// </summary>
  public RoleEditorPrivilege GetPrivilege(IDocumentEntry entry)
  {
    if (entry == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399399826));
    this.documentEntry = entry;
    this.SetModified(false);
    this.LoadPrivilege(RoleEditorPrivilege.CreateDbPrivilege(this.documentEntry.GetTooltip(), string.Empty));
    this.UpdateEnabledState();
    this.NotifyIfReady();
    if (!this.confirmed)
      return null;
    return this.BuildPrivilege();
  }

  /// <summary>
  /// Loads an existing privilege for editing. Both arguments must be non-null, and the result
  /// follows the same confirmed rule as GetPrivilege.
  /// </summary>
  public RoleEditorPrivilege SetPrivilege(
    IDocumentEntry entry,
    RoleEditorPrivilege privilege)
  {
    if (entry == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399399823));
    if (privilege == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399399548));
    this.documentEntry = entry;
    this.SetModified(false);
    this.LoadPrivilege(privilege);
    this.UpdateEnabledState();
    this.NotifyIfReady();
    if (!this.confirmed)
      return null;
    return this.BuildPrivilege();
  }

  /// <summary>
  /// An empty action list for the current kind only shows an error and leaves confirmed untouched.
  /// Otherwise the edit is marked confirmed and CompleteLoad is called.
  /// </summary>
  public override void ApplyChanges()
  {
    if (((List<string>)this.GetCollectionNamesList()).Count == 0)
    {
      this.errorLogger.ShowError(StringLookup.GetString(-1399399537));
    }
    else
    {
      this.confirmed = true;
      this.CompleteLoad();
    }
  }

  protected override bool CanRefresh() => true;

  /// <summary>
  /// Deactivates the five observables and drops all changed subscribers.
  /// </summary>
  protected override void ResetStages()
  {
    base.ResetStages();
    this.GetName().Deactivate();
    this.GetRoleLabel().Deactivate();
    this.GetDatabaseOption().Deactivate();
    this.GetWriteLabel().Deactivate();
    this.GetAdminLabel().Deactivate();
    this.changed = null;
  }

  /// <summary>
  /// Precedence is any, then database, then cluster. The action list for the current kind is copied
  /// into the new privilege's Actions; for example, database on with the collection empty copies
  /// databaseActions.
  /// </summary>
  private RoleEditorPrivilege BuildPrivilege()
  {
    RoleEditorPrivilege editorPrivilege = null;
    if (this.GetAdminLabel().GetValue())
      editorPrivilege = RoleEditorPrivilege.CreateAnyPrivilege();
    else if (this.GetDatabaseOption().GetValue())
      editorPrivilege = RoleEditorPrivilege.CreateDbPrivilege(this.GetName().GetValue(), this.GetRoleLabel().GetValue());
    else if (this.GetWriteLabel().GetValue())
      editorPrivilege = RoleEditorPrivilege.CreateClusterPrivilege();
    foreach (string str in this.GetCollectionNamesList())
      editorPrivilege.Actions.Add(str);
    return editorPrivilege;
  }

  /// <summary>
  /// Clears all four action lists first so nothing from a previous privilege carries over. The
  /// toggle is set before the names because the database handler, when it fires, overwrites the
  /// names with the stashed ones.
  /// </summary>
  private void LoadPrivilege(RoleEditorPrivilege privilege)
  {
    this.collectionActions.Clear();
    this.databaseActions.Clear();
    this.clusterActions.Clear();
    this.anyResourceActions.Clear();
    switch (privilege.RoleResource)
    {
      case RoleEditorRoleResource.Database:
        this.GetDatabaseOption().SetValue(true);
        this.GetName().SetValue(privilege.Database);
        this.GetRoleLabel().SetValue(privilege.Collection);
        // A non-empty collection makes this a collection privilege; otherwise the actions apply to
        // the whole database.
        if (this.GetRoleLabel().HasText())
        {
          this.LoadCollectionActions();
          foreach (string action in privilege.Actions)
            this.collectionActions.Add(action);
          break;
        }
        this.LoadDatabaseActions();
        foreach (string action in privilege.Actions)
          this.databaseActions.Add(action);
        break;
      case RoleEditorRoleResource.Cluster:
        this.GetWriteLabel().SetValue(true);
        this.GetName().SetValue(string.Empty);
        this.GetRoleLabel().SetValue(string.Empty);
        this.LoadClusterActions();
        foreach (string action in privilege.Actions)
          this.clusterActions.Add(action);
        break;
      case RoleEditorRoleResource.Any:
        this.GetAdminLabel().SetValue(true);
        this.GetName().SetValue(string.Empty);
        this.GetRoleLabel().SetValue(string.Empty);
        this.LoadAnyResourceActions();
        foreach (string action in privilege.Actions)
          this.anyResourceActions.Add(action);
        break;
      default:
        throw new ArgumentOutOfRangeException();
    }
  }

  private void LoadAnyResourceActions()
  {
    this.availableActions.Clear();
    // Each loader asks EntryCatalog for the texts that match one ActionFilter and passes the
    // logger from the entry's cluster settings, so documentEntry must already be set.
    string[] strArray = EntryCatalog.GetTextsByFlags(ActionFilter.AnyResource, this.documentEntry.GetClusterSettings().GetLogger());
    this.availableActions.AddRange(strArray);
  }

  /// <summary>
  /// Selecting cluster clears the other two toggles, stashes and then blanks both names, and loads
  /// cluster actions before raising changed. Deselecting it only refreshes the enabled state.
  /// </summary>
  private void OnClusterResourceChanged(bool isSelected)
  {
    if (isSelected)
    {
      this.GetDatabaseOption().SetValue(false);
      this.GetAdminLabel().SetValue(false);
      this.savedDatabaseName = this.GetName().GetValue();
      this.GetName().SetValue(string.Empty);
      this.savedCollectionName = this.GetRoleLabel().GetValue();
      this.GetRoleLabel().SetValue(string.Empty);
      this.LoadClusterActions();
      ChangeHandler handler = this.changed;
      if (handler != null)
        handler();
    }
    this.UpdateEnabledState();
  }

  private void LoadClusterActions()
  {
    this.availableActions.Clear();
    string[] strArray = EntryCatalog.GetTextsByFlags(ActionFilter.Cluster, this.documentEntry.GetClusterSettings().GetLogger());
    this.availableActions.AddRange(strArray);
  }

  /// <summary>
  /// Restores the stashed names and rebuilds the collection choices. It then loads collection
  /// actions when a collection is named, else database actions.
  /// </summary>
  private void OnDatabaseResourceChanged(bool isSelected)
  {
    if (isSelected)
    {
      this.GetAdminLabel().SetValue(false);
      this.GetWriteLabel().SetValue(false);
      this.GetName().SetValue(this.savedDatabaseName);
      this.GetRoleLabel().SetValue(this.savedCollectionName);
      this.LoadCollectionNames();
      if (this.GetRoleLabel().HasText())
        this.LoadCollectionActions();
      else
        this.LoadDatabaseActions();
      ChangeHandler handler = this.changed;
      if (handler != null)
        handler();
    }
    this.UpdateEnabledState();
  }

  private void RefreshCollectionActions()
  {
    if (this.GetRoleLabel().HasText())
      this.LoadCollectionActions();
    else
      this.LoadDatabaseActions();
    ChangeHandler handler = this.changed;
    if (handler != null)
      handler();
    this.UpdateEnabledState();
  }

  /// <summary>
  /// The choices always begin with an empty entry for no collection. The entry's document names are
  /// added only when the database name equals the entry's tooltip. For example, tooltip sales with
  /// name sales gives the empty entry plus the document names, while name other gives only the
  /// empty entry.
  /// </summary>
  private void LoadCollectionNames()
  {
    List<string> names = new List<string>() { string.Empty };
    if (this.documentEntry.GetTooltip() == this.GetName().GetValue())
      names.AddRange(this.documentEntry.GetDocuments().GetNames());
    this.GetRoleLabel().SetValues(names.ToArray());
  }

  private void LoadCollectionActions()
  {
    this.availableActions.Clear();
    string[] strArray = EntryCatalog.GetTextsByFlags(ActionFilter.Collection, this.documentEntry.GetClusterSettings().GetLogger());
    this.availableActions.AddRange(strArray);
  }

  private void LoadDatabaseActions()
  {
    this.availableActions.Clear();
    string[] strArray = EntryCatalog.GetTextsByFlags(ActionFilter.Database, this.documentEntry.GetClusterSettings().GetLogger());
    this.availableActions.AddRange(strArray);
  }

  /// <summary>
  /// The database name and the cluster and any toggles are enabled only when the entry's tooltip
  /// passes TextEscaper.IsSentinelValue. The collection box follows the database toggle alone, and
  /// the name needs both conditions.
  /// </summary>
  private void UpdateEnabledState()
  {
    bool isSpecial = TextEscaper.IsSentinelValue(this.documentEntry.GetTooltip());
    this.GetName().SetEnabled(this.GetDatabaseOption().GetValue() && isSpecial);
    this.GetRoleLabel().SetEnabled(this.GetDatabaseOption().GetValue());
    this.GetWriteLabel().SetEnabled(isSpecial);
    this.GetAdminLabel().SetEnabled(isSpecial);
  }

  public bool IsModified() => this.isModified;

  private void SetModified(bool value) => this.isModified = value;

  public IEnumerable<string> GetDatabaseNames() => this.documentEntry.GetClusterSettings().GetUsers().GetNames();

  public IEnumerable<string> GetDatabaseNamesList() => this.availableActions;

  /// <summary>
  /// Order of checks: database with no collection gives databaseActions, database with a collection
  /// gives collectionActions, then cluster, then any. With no toggle on, a new empty list is
  /// returned on each call.
  /// </summary>
  public IEnumerable<string> GetCollectionNamesList()
  {
    if (this.GetDatabaseOption().GetValue() && !this.GetRoleLabel().HasText())
      return this.databaseActions;
    if (this.GetDatabaseOption().GetValue())
      return this.collectionActions;
    if (this.GetWriteLabel().GetValue())
      return this.clusterActions;
    return this.GetAdminLabel().GetValue() ? this.anyResourceActions : (IEnumerable<string>)new List<string>();
  }

  /// <summary>
  /// Each list gets its own copy of actions. With database on and no collection, both
  /// databaseActions and collectionActions receive a copy.
  /// </summary>
  public void SetRoleNames(IEnumerable<string> actions)
  {
    if (this.GetDatabaseOption().GetValue() && !this.GetRoleLabel().HasText())
      this.databaseActions = new List<string>(actions);
    if (this.GetDatabaseOption().GetValue())
      this.collectionActions = new List<string>(actions);
    if (this.GetWriteLabel().GetValue())
      this.clusterActions = new List<string>(actions);
    if (!this.GetAdminLabel().GetValue())
      return;
    this.anyResourceActions = new List<string>(actions);
  }

  public TextObservable GetName() => this.databaseName;

  public ObservableValues GetRoleLabel() => this.collectionName;

  public BoolSetting GetDatabaseOption() => this.databaseResource;

  public BoolSetting GetWriteLabel() => this.clusterResource;

  public BoolSetting GetAdminLabel() => this.anyResource;

  /// <summary>
  /// Retries the compare-exchange until no other thread has replaced the delegate between the read
  /// and the swap, so concurrent adds and removes are not lost.
  /// </summary>
  public void AddPrivilegeHandler(ChangeHandler handler)
  {
    ChangeHandler current = this.changed;
    ChangeHandler previous;
    do
    {
      previous = current;
      ChangeHandler combined = (ChangeHandler)Delegate.Combine(previous, handler);
      current = System.Threading.Interlocked.CompareExchange<ChangeHandler>(ref this.changed, combined, previous);
    }
    while (current != previous);
  }

  /// <summary>
  /// Same loop as AddPrivilegeHandler but with Delegate.Remove; removing a handler that was never
  /// added leaves the delegate unchanged.
  /// </summary>
  public void RemovePrivilegeHandler(ChangeHandler handler)
  {
    ChangeHandler current = this.changed;
    ChangeHandler previous;
    do
    {
      previous = current;
      ChangeHandler remaining = (ChangeHandler)Delegate.Remove(previous, handler);
      current = System.Threading.Interlocked.CompareExchange<ChangeHandler>(ref this.changed, remaining, previous);
    }
    while (current != previous);
  }

  private void OnDatabaseNameChanged(string value)
  {
    this.LoadCollectionNames();
  }

  private void OnCollectionNameChanged(string value)
  {
    this.RefreshCollectionActions();
  }
}
