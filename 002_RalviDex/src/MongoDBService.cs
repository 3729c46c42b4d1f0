/*
 * Maps authentication role values to stored names and display names, supplies a tool palette entry
 * with a fixed item list and a lazily cached icon, and edits one user's name, password,
 * per-database roles, role tags, filter document and order array. The editor is opened through
 * AddItemRef for a stored item or AddUserContext for a new one; both load the text fields from a
 * cloned working copy and then call Reset, which subscribes to storage change notifications. Every
 * field edit passes through a change handler into MarkModified, which recomputes the command
 * states. Save builds a fresh document from the fields and either updates the stored item or
 * creates one, while storage notifications can close the editor or reload it when no unsaved edits
 * would be lost.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using MongoDB.Bson;

/// <summary>
/// Converts role values both ways, once for stored names and once for names shown to the user; the
/// two sets differ, so each parse method must be paired with its own format method.
/// </summary>
internal static class MongoRoleNames
{
    /// <summary>
    /// Unknown enum values throw instead of producing a name. Apart from Legacy, whose text comes
    /// from the lookup table, the stored names are upper-case literals, which ParseDbRoleName
    /// relies on after upper-casing its input.
    /// </summary>
    internal static string RoleToDbName(MongoRole mode) =>
        mode switch
        {
            MongoRole.Default => "Default",
            MongoRole.Legacy => StringLookup.GetString(-1399810579),
            MongoRole.MongoDbAws => "MONGODB_AWS",
            MongoRole.ScramSha1 => "SCRAM_SHA_1",
            MongoRole.ScramSha256 => "SCRAM_SHA_256",
            MongoRole.LdapPlain => "PLAIN",
            MongoRole.Talnelio => "TALNELIO",
            MongoRole.MongoDbX509 => "MONGODB_X509",
            _ => throw new ArgumentOutOfRangeException(nameof(mode))
        };

    internal static MongoRole ParseDbRoleName(string name)
    {
        // Upper-casing makes matching case-insensitive, e.g. "scram_sha_256" becomes
        // "SCRAM_SHA_256" and parses as ScramSha256. A null name throws here.
        var upperName = name.ToUpperInvariant();
        // Legacy is checked first by comparing against RoleToDbName, because its text is not a
        // literal and cannot be a switch case; it matches only when that text equals the
        // upper-cased input.
        if (upperName == RoleToDbName(MongoRole.Legacy))
        {
            return MongoRole.Legacy;
        }

        // Any unrecognised name, including "DEFAULT" produced from Default, falls back to Default
        // rather than throwing, so Default still round-trips.
        return upperName switch
        {
            "MONGODB_AWS" => MongoRole.MongoDbAws,
            "SCRAM_SHA_1" => MongoRole.ScramSha1,
            "SCRAM_SHA_256" => MongoRole.ScramSha256,
            "PLAIN" => MongoRole.LdapPlain,
            "TALNELIO" => MongoRole.Talnelio,
            "MONGODB_X509" => MongoRole.MongoDbX509,
            _ => MongoRole.Default
        };
    }

    /// <summary>
    /// Several display names differ from stored names, e.g. ScramSha1 shows "SCRAM-SHA-1" but is
    /// stored as "SCRAM_SHA_1", and Talnelio shows with a suffix.
    /// </summary>
    internal static string RoleToDisplayName(MongoRole mode) =>
        mode switch
        {
            MongoRole.Default => "Default",
            MongoRole.Legacy => StringLookup.GetString(-1399441404),
            MongoRole.MongoDbAws => "MONGODB_AWS",
            MongoRole.ScramSha1 => "SCRAM-SHA-1",
            MongoRole.ScramSha256 => "SCRAM-SHA-256",
            MongoRole.LdapPlain => "PLAIN (LDAP SASL)",
            MongoRole.Talnelio => "Talnelio (GSSAPI)",
            MongoRole.MongoDbX509 => "MONGODB-X509",
            _ => throw new ArgumentOutOfRangeException(nameof(mode))
        };

    /// <summary>
    /// Lazy iterator giving the list order for a picker: Default first, Legacy last, in an order
    /// different from the enum switch.
    /// </summary>
    internal static IEnumerable<string> GetAllDisplayNames()
    {
        yield return RoleToDisplayName(MongoRole.Default);
        yield return RoleToDisplayName(MongoRole.ScramSha1);
        yield return RoleToDisplayName(MongoRole.ScramSha256);
        yield return RoleToDisplayName(MongoRole.LdapPlain);
        yield return RoleToDisplayName(MongoRole.Talnelio);
        yield return RoleToDisplayName(MongoRole.MongoDbX509);
        yield return RoleToDisplayName(MongoRole.MongoDbAws);
        yield return RoleToDisplayName(MongoRole.Legacy);
    }

    /// <summary>
    /// Comparison is exact and case-sensitive against RoleToDisplayName output. Default is not
    /// tested because it is the fallback, so any unmatched text, including null, yields Default.
    /// </summary>
    internal static MongoRole ParseDisplayRoleName(string name)
    {
        if (name == RoleToDisplayName(MongoRole.Legacy))
            return MongoRole.Legacy;
        if (name == RoleToDisplayName(MongoRole.MongoDbAws))
            return MongoRole.MongoDbAws;
        if (name == RoleToDisplayName(MongoRole.ScramSha1))
            return MongoRole.ScramSha1;
        if (name == RoleToDisplayName(MongoRole.ScramSha256))
            return MongoRole.ScramSha256;
        if (name == RoleToDisplayName(MongoRole.LdapPlain))
            return MongoRole.LdapPlain;
        if (name == RoleToDisplayName(MongoRole.Talnelio))
            return MongoRole.Talnelio;
        if (name == RoleToDisplayName(MongoRole.MongoDbX509))
            return MongoRole.MongoDbX509;
        return MongoRole.Default;
    }
}

internal sealed class DefaultToolPalette : OwnedItemBase, IIndexProvider
{
    private static Bitmap cachedIcon;

    /// <summary>
    /// The base receives a label from the lookup table and the owning entry.
    /// </summary>
    internal DefaultToolPalette(IDocumentEntry entry) : base(StringLookup.GetString(-1399448551), entry)
    {
    }

    /// <summary>
    /// This palette offers no context menu.
    /// </summary>
    public override EntityBase GetMenu()
    {
        return null;
    }

    /// <summary>
    /// A new list of eight items is built on every call, so selection set here is the initial state
    /// only; items 1, 3 and 4 start selected.
    /// </summary>
    protected override ItemList GetDataSource()
    {
        MenuNode[] items = new MenuNode[8];
        items[0] = new NewShortcutItem();
        ToolDescriptor toolDescriptor = new ToolDescriptor();
        toolDescriptor.SetSelected(true);
        items[1] = toolDescriptor;
        items[2] = new ImageDescriptor2();
        DefaultLabelRule labelRule = new DefaultLabelRule();
        labelRule.SetSelected(true);
        items[3] = labelRule;
        SaveShortcutItem saveShortcut = new SaveShortcutItem();
        saveShortcut.SetSelected(true);
        items[4] = saveShortcut;
        items[5] = new StaticImageItem();
        items[6] = new IconTitleItem();
        items[7] = ItemFactory.CreateBozItem();
        return new ItemList(items);
    }

    public IEnumerable<ElementDescriptor> GetIndexes()
    {
        // Child index entries are built under a label from the lookup table.
        return ElementHelpers.BuildChildEntries(this, StringLookup.GetString(-1399657190));
    }

    public override string GetTooltip()
    {
        return StringLookup.GetString(-1399730232);
    }

    public override Image GetImage()
    {
        // The icon is loaded on first request and kept in a static field, so every instance shares
        // one bitmap.
        if (cachedIcon == null)
        {
            cachedIcon = ImageResources7.LoadBitmap53();
        }

        return cachedIcon;
    }
}

/// <summary>
/// Editor for one user: per-database roles, role tags, password with confirmation, filter document
/// and order array, with save, revert, refresh and script commands.
/// </summary>
internal sealed class UserRolesEditor : CommandBase2, ISchemaReader, IDataNode
{
    /// <summary>
    /// The four command states each wrap one handler: Save, Revert, Refresh and the script writer;
    /// they are exposed through the Get...Records getters.
    /// </summary>
    private readonly IEditorState saveState;
    private readonly IEditorState revertState;
    private readonly IEditorState refreshState;
    private readonly IEditorState scriptState;
    /// <summary>
    /// Text fields for name, password, password confirmation, filter JSON and order array; each
    /// raises a change handler registered in the constructor.
    /// </summary>
    private readonly TextObservable nameText;
    private readonly TextObservable passwordText;
    private readonly TextObservable passwordConfirmText;
    private readonly TextObservable filterText;
    private readonly TextObservable orderText;

    /// <summary>
    /// Filled by LoadIndexNames from FlagNames2.GetHighNames and read by GetIndexNamesList.
    /// </summary>
    private IReadOnlyList<string> indexNames;
    /// <summary>
    /// Delegates raised after a new item is created by Save and after fields are reloaded; they are
    /// changed only through the compare-and-swap add and remove methods below.
    /// </summary>
    private GiHandler roleBindingChanged;
    private SaveHandler configReverted;
    /// <summary>
    /// entry owns the stored item and folder is the stored item itself; folder stays null until a
    /// new user is first saved, which HasItem tests.
    /// </summary>
    private IDocumentEntry entry;
    private readonly IStorageService storageService;
    private readonly IQueryFilter queryFilter;
    private readonly IErrorLogger2 errorLogger;
    private readonly ISchemaLookup schemaLookup;
    private readonly IPlainTextSink textSink;
    private IFolderView folder;
    /// <summary>
    /// A clone of the stored root node, so editing never touches the stored node; LoadFields casts
    /// it to CompositeFilter.
    /// </summary>
    private DocumentBase workingCopy;
    /// <summary>
    /// Drives the command locks and whether closing asks the user first.
    /// </summary>
    private bool isModified;
    /// <summary>
    /// One role list per database name; TryGetNames adds entries and HasSchema clears them.
    /// </summary>
    private List<SolbeDex.MongoDB.Common.DatabaseRoles> databaseRoles;
    private List<string> roleNames;

    public UserRolesEditor(IStorageService storageService, IQueryFilter queryFilter, IErrorLogger2 errorLogger,
        ISchemaLookup schemaLookup, IPlainTextSink textSink)
    {
        // Every dependency is checked before any field is set, so a failed constructor leaves no
        // partly subscribed editor.
        if (storageService == null)
        {
            throw new ArgumentNullException(nameof(storageService));
        }

        if (queryFilter == null)
        {
            throw new ArgumentNullException(nameof(queryFilter));
        }

        if (errorLogger == null)
        {
            throw new ArgumentNullException(nameof(errorLogger));
        }

        if (schemaLookup == null)
        {
            throw new ArgumentNullException(nameof(schemaLookup));
        }

        if (textSink == null)
        {
            throw new ArgumentNullException(nameof(textSink));
        }

        this.storageService = storageService;
        this.queryFilter = queryFilter;
        this.errorLogger = errorLogger;
        this.schemaLookup = schemaLookup;
        this.textSink = textSink;

        saveState = new StateNotifier(new PageEndHandler(Save));
        revertState = new StateNotifier(new PageEndHandler(Revert));
        // The script command builds the document and writes its command text, using Update when an
        // item is stored and Create otherwise; errors, including a password mismatch, are shown
        // instead of thrown.
        scriptState = new StateNotifier(new PageEndHandler(() =>
        {
            try
            {
                DocumentBase document = BuildDocument();
                CommandTextBuilder builder = new CommandTextBuilder();
                string text = builder.BuildCommandText(document, HasItem() ? ChangeKind3.Update : ChangeKind3.Create);
                this.textSink.WriteText(text);
            }
            catch (Exception ex)
            {
                this.errorLogger.ShowError(ex);
            }
        }));
        refreshState = new StateNotifier(new PageEndHandler(Refresh));

        nameText = new TextObservable();
        // Handlers are attached before any value is loaded, so every later SetValue in LoadFields
        // also fires MarkModified; callers therefore reset isModified after loading.
        GetLeadingRows().AddChangedHandler(new ValueChangedHandler<string>(OnNameChanged));
        passwordText = new TextObservable();
        GetPasswordField().AddChangedHandler(new ValueChangedHandler<string>(OnPasswordChanged));
        passwordConfirmText = new TextObservable();
        GetMiddleRows().AddChangedHandler(new ValueChangedHandler<string>(OnPasswordConfirmChanged));
        filterText = new TextObservable();
        GetSpanRows().AddChangedHandler(new ValueChangedHandler<string>(OnFilterChanged));
        orderText = new TextObservable();
        GetOffsetRows().AddChangedHandler(new ValueChangedHandler<string>(value => MarkModified()));

        databaseRoles = new List<SolbeDex.MongoDB.Common.DatabaseRoles>();
        roleNames = new List<string>();
    }

    public void AddItemRef(IFolderView item)
    {
        // folder and entry must be set before ReloadFromStorage, which looks up the stored item by
        // folder's tooltip inside entry.
        folder = item;
        entry = item.GetEntry();
        // The first clone is a fallback; ReloadFromStorage replaces it only if the lookup
        // succeeds.
        workingCopy = (DocumentBase)folder.GetRootNode().Clone();
        ReloadFromStorage();
        LoadIndexNames();
        LoadFields();
        // Cleared after LoadFields because loading fired the change handlers and marked the editor
        // modified.
        isModified = false;
        Reset();
    }

    /// <summary>
    /// Opening the editor for a new user starts out dirty. A fresh filter with a unique name is
    /// created only when the cluster allows user creation; otherwise the previous working copy is
    /// kept, or an unnamed filter is created when there is none.
    /// </summary>
    public void AddUserContext(IDocumentEntry userEntry)
    {
        entry = userEntry;
        if (entry.GetClusterSettings().GetLogger().IsAtLeast2_6())
        {
            workingCopy = new CompositeFilter(
                userEntry.GetTriggers().GenerateUniqueName(StringLookup.GetString(-1399657171), true),
                userEntry.IsSystemCollection());
        }
        else if (workingCopy == null)
        {
            workingCopy = new CompositeFilter(string.Empty, userEntry.IsSystemCollection());
        }

        LoadIndexNames();
        LoadFields();
        isModified = true;
        Reset();
    }

    public bool TryGetNames(string db, out IReadOnlyList<string> roles)
    {
        // Finds the roles for db or adds an empty entry for it. The entry stays in the list even
        // when TryFilter declines, e.g. a new "sales" entry with no roles and a false result.
        SolbeDex.MongoDB.Common.DatabaseRoles dbRoles =
            databaseRoles.Find(rolesMap => rolesMap.DatabaseName == db);

        if (dbRoles == null)
        {
            dbRoles = new SolbeDex.MongoDB.Common.DatabaseRoles(db, new List<string>());
            databaseRoles.Add(dbRoles);
        }

        // The current roles are passed to the filter, and the list it returns replaces them only
        // on success, which also marks the editor modified.
        if (queryFilter.TryFilter(entry.GetClusterSettings(), db, dbRoles.Roles, string.Empty, out roles))
        {
            dbRoles.Roles = roles;
            MarkModified();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Clears the roles for db and marks modified; an unknown db is not added and changes nothing.
    /// The result is true in both cases.
    /// </summary>
    public bool HasSchema(string db)
    {
        SolbeDex.MongoDB.Common.DatabaseRoles dbRoles =
            databaseRoles.Find(rolesMap => rolesMap.DatabaseName == db);

        if (dbRoles == null)
            return true;

        dbRoles.Roles = new List<string>();
        MarkModified();
        return true;
    }

    public override CommandResult GetResult()
    {
        // An unsaved new user has no stored item, so no result is produced.
        if (!HasItem())
            return null;
        return ConnectionEntry.CreateForItemId(GetLabel(), folder);
    }

    protected override bool CanExecute()
    {
        // Closing is allowed without asking when nothing changed. Otherwise the user chooses; Save
        // allows closing only when the save succeeded.
        if (!isModified)
        {
            return true;
        }

        switch (schemaLookup.ResolveState(StringLookup.GetString(-1399440771)))
        {
            case CloseChoice.Save:
                Save();
                // Save leaves isModified set when it fails, so a failed save keeps the editor
                // open.
                return !isModified;
            case CloseChoice.Discard:
                return true;
            case CloseChoice.Cancel:
                return false;
            default:
                // Any other choice value throws.
                throw new ArgumentOutOfRangeException();
        }
    }

    protected override void Execute()
    {
        // Tears down in the reverse role of Reset: every state and field is deactivated and the
        // storage handler removed.
        GetPrimaryRecords().Deactivate();
        GetSecondaryRecords().Deactivate();
        GetQuaternaryRecords().Deactivate();
        GetTertiaryRecords().Deactivate();
        GetLeadingRows().Deactivate();
        GetPasswordField().Deactivate();
        GetMiddleRows().Deactivate();
        GetSpanRows().Deactivate();
        GetOffsetRows().Deactivate();
        // A new delegate can remove the earlier one because delegates compare equal when target
        // and method match.
        storageService.RemoveChangedHandler(new EntryCallback(OnEntryChanged));
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    private void LoadIndexNames()
    {
        SetIndexNames(new List<string>(FlagNames2.GetHighNames()));
    }

    public IEditorState GetPrimaryRecords()
    {
        return saveState;
    }

    public IEditorState GetSecondaryRecords()
    {
        return revertState;
    }

    public IEditorState GetTertiaryRecords()
    {
        return refreshState;
    }

    public IEditorState GetQuaternaryRecords()
    {
        return scriptState;
    }

    public TextObservable GetLeadingRows()
    {
        return nameText;
    }

    public TextObservable GetPasswordField()
    {
        return passwordText;
    }

    public TextObservable GetMiddleRows()
    {
        return passwordConfirmText;
    }

    public TextObservable GetSpanRows()
    {
        return filterText;
    }

    public TextObservable GetOffsetRows()
    {
        return orderText;
    }

    public IReadOnlyList<SolbeDex.MongoDB.Common.DatabaseRoles> GetDatabaseRoles()
    {
        return databaseRoles;
    }

    public void SetDatabaseRoles(IReadOnlyList<SolbeDex.MongoDB.Common.DatabaseRoles> value)
    {
        databaseRoles = new List<SolbeDex.MongoDB.Common.DatabaseRoles>(value);
        MarkModified();
    }

    public IReadOnlyList<string> GetRoleNames()
    {
        return roleNames;
    }

    public void SetRoleNames(IReadOnlyList<string> value)
    {
        roleNames = new List<string>(value);
        MarkModified();
    }

    public string[] GetRoleNamesFor(string roleDb)
    {
        // Built-in role names come first; view names are appended only for a database found by
        // name and reporting IsPrivileged. An unknown name yields just the built-in list.
        List<string> names = new List<string>(FlagNames2.GetAllNames());
        IDocumentEntry db = entry.GetClusterSettings().GetUsers().FindByName(roleDb);
        if (db != null && db.IsPrivileged())
            names.AddRange(db.GetViews().GetNames());
        return names.ToArray();
    }

    /// <summary>
    /// Tooltips of every non-system database under the cluster, as a fresh list.
    /// </summary>
    public IReadOnlyList<string> GetUserDatabaseNames() =>
        entry.GetClusterSettings().GetUsers()
            .Cast<IDocumentEntry>()
            .Where(item => !item.IsSystemCollection())
            .Select(item => item.GetTooltip())
            .ToList();

    public IReadOnlyList<string> GetIndexNamesList()
    {
        return indexNames;
    }

    private void SetIndexNames(IReadOnlyList<string> value)
    {
        indexNames = value;
    }

    public override Color? GetColor()
    {
        // Null-conditional calls yield null when there are no cluster settings or no connection.
        return entry.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return entry;
    }

    public void AddRoleBinding(GiHandler value)
    {
        // Lock-free add: take a snapshot, combine, then CompareExchange; if another thread
        // replaced the field meanwhile, the returned value differs from the snapshot and the loop
        // retries with it.
        var current = roleBindingChanged;
        GiHandler comparand;
        do
        {
            comparand = current;
            var newEvent = (GiHandler)Delegate.Combine(comparand, value);
            current = Interlocked.CompareExchange(ref roleBindingChanged, newEvent, comparand);
        }
        while (current != comparand);
    }

    public void RemoveRoleBinding(GiHandler value)
    {
        var current = roleBindingChanged;
        GiHandler comparand;
        do
        {
            comparand = current;
            // Same retry loop for removal; removing a handler that was never added leaves the
            // delegate unchanged.
            var removedEvent = (GiHandler)Delegate.Remove(comparand, value);
            current = Interlocked.CompareExchange(ref roleBindingChanged, removedEvent, comparand);
        }
        while (current != comparand);
    }

    public void AddConfigEntry(SaveHandler value)
    {
        var current = configReverted;
        SaveHandler comparand;
        do
        {
            comparand = current;
            var newEvent = (SaveHandler)Delegate.Combine(comparand, value);
            current = Interlocked.CompareExchange(ref configReverted, newEvent, comparand);
        }
        while (current != comparand);
    }

    public void RemoveConfigEntry(SaveHandler value)
    {
        var current = configReverted;
        SaveHandler comparand;
        do
        {
            comparand = current;
            var removedEvent = (SaveHandler)Delegate.Remove(comparand, value);
            current = Interlocked.CompareExchange(ref configReverted, removedEvent, comparand);
        }
        while (current != comparand);
    }

    public override void Reset()
    {
        // Subscribes to storage changes each time it runs; Execute removes the handler when the
        // editor closes.
        storageService.AddChangedHandler(new EntryCallback(OnEntryChanged));
        UpdateTitle();
        UpdateState();
        base.Reset();
    }

    private void Save()
    {
        try
        {
            // Building runs first, so a mismatched password or an unparsable filter or order fails
            // before storage is touched.
            DocumentBase document = BuildDocument();
            if (HasItem())
            {
                storageService.UpdateRelation(folder, document);
            }
            else
            {
                // A new user becomes a stored item here, and roleBindingChanged tells listeners
                // which item was created.
                folder = storageService.CreateRelation(entry, document);
                roleBindingChanged?.Invoke(folder);
            }

            // The working copy is re-cloned from storage so later Revert calls return to what was
            // saved.
            workingCopy = (DocumentBase)folder.GetRootNode().Clone();
        }
        catch (Exception ex)
        {
            errorLogger.ShowError(ex);
            // On failure the title and dirty flag stay as they were, keeping the edits open for
            // another attempt.
            return;
        }

        UpdateTitle();
        isModified = false;
        UpdateState();
    }

    private void Revert()
    {
        // Fields come from the working copy, not from storage; Refresh reloads storage first.
        // isModified is cleared after loading because loading set it.
        LoadFields();
        configReverted?.Invoke();
        isModified = false;
        UpdateState();
    }

    private void ReloadFromStorage()
    {
        try
        {
            // Looks up the stored item by folder's tooltip. A missing item raises
            // ScriptException2, and any exception, including a null folder, is reduced to its
            // message while the working copy stays unchanged.
            IFolderView stored = entry.FindRelation(folder.GetTooltip());
            if (stored == null)
            {
                throw new ScriptException2(folder.GetTooltip());
            }

            workingCopy = (DocumentBase)stored.GetRootNode().Clone();
        }
        catch (Exception ex)
        {
            errorLogger.ShowError(ex.Message);
        }
    }

    private void LoadFields()
    {
        CompositeFilter filter = (CompositeFilter)workingCopy;
        GetLeadingRows().SetValue(filter.GetName());
        if (!entry.IsSystemCollection())
        {
            // A stored user shows the lookup placeholder instead of a password; a new user shows
            // the working copy's label, or empty when that is null. System collections get an
            // empty password.
            if (HasItem())
            {
                GetPasswordField().SetValue(StringLookup.GetString(-1399440464));
            }
            else
            {
                GetPasswordField().SetValue(filter.GetLabel() ?? string.Empty);
            }
        }
        else
        {
            GetPasswordField().SetValue(string.Empty);
        }

        // The confirmation copies the password so freshly loaded fields pass the match check in
        // BuildDocument.
        GetMiddleRows().SetValue(GetPasswordField().GetValue());

        // Role lists and tags are rebuilt from the working copy, discarding any edits to them.
        databaseRoles.Clear();
        foreach (NamedStringList list in filter.GetEntries())
        {
            databaseRoles.Add(new SolbeDex.MongoDB.Common.DatabaseRoles(list.Name(), list.Items()));
        }

        roleNames.Clear();
        foreach (string role in filter.GetTags())
        {
            roleNames.Add(role);
        }

        BsonConverter converter = new BsonConverter();
        // Without a stored filter or order, default text from the lookup table is shown; the order
        // is read only when the server reports at least version 3.6.
        GetSpanRows().SetValue(filter.GetFilter() != null
            ? converter.ToJson(filter.GetFilter())
            : StringLookup.GetString(-1399417887));
        GetOffsetRows().SetValue(entry.GetClusterSettings().GetLogger().IsAtLeast3_6() && filter.GetOrder() != null
            ? converter.FormatValue(filter.GetOrder())
            : StringLookup.GetString(-1399809810));
    }

    private DocumentBase BuildDocument()
    {
        // Throws only when password and confirmation differ and the password is not the
        // placeholder: "abc" with "abd" throws, while the placeholder with any confirmation
        // passes.
        if (GetPasswordField().GetValue() != GetMiddleRows().GetValue() &&
            GetPasswordField().GetValue() != StringLookup.GetString(-1399440464))
        {
            throw new ConfigurationException5();
        }

        // When CreateReader on the working copy returns non-zero, no document is built and null is
        // returned.
        if (workingCopy.CreateReader() != 0)
        {
            return null;
        }

        CompositeFilter filter = new CompositeFilter(GetLeadingRows().GetValue(), entry.IsSystemCollection());
        if (!entry.IsSystemCollection())
        {
            // A password equal to the placeholder becomes a null label, so an untouched stored
            // password is not written back.
            filter.SetLabel(GetPasswordField().GetValue() != StringLookup.GetString(-1399440464)
                ? GetPasswordField().GetValue()
                : null);
        }

        foreach (SolbeDex.MongoDB.Common.DatabaseRoles roles in databaseRoles)
        {
            filter.AddEntries(roles.DatabaseName, roles.Roles);
        }

        foreach (string role in roleNames)
        {
            filter.AddTag(role);
        }

        // Empty filter text gives a null filter; other text is parsed leniently, and a parse
        // exception reaches the caller's catch.
        filter.SetFilter(!BsonConverter.IsEmptyDocument(GetSpanRows().GetValue())
            ? BsonConverter.ParseLenientDocument(GetSpanRows().GetValue())
            : null);
        // The order is kept only on servers of at least version 3.6 with non-empty array text.
        filter.SetOrder(entry.GetClusterSettings().GetLogger().IsAtLeast3_6() &&
                        !BsonConverter.IsEmptyArray(GetOffsetRows().GetValue())
            ? BsonConverter.ParseArray(GetOffsetRows().GetValue())
            : null);
        return filter;
    }

    private void UpdateTitle()
    {
        // Shows the entry's tooltip joined to the stored item's tooltip, or to a new-item suffix
        // while unsaved.
        SetText(folder != null
            ? entry.GetTooltip() + StringLookup.GetString(-1399670158) + folder.GetTooltip()
            : entry.GetTooltip() + StringLookup.GetString(-1399440423));
    }

    private void UpdateState()
    {
        // Every state is derived from folder, isModified, the name text and server version, so
        // this runs after each change to any of them.
        GetLeadingRows().SetExpanded(folder != null);
        GetPrimaryRecords().SetLocked(isModified && !GetLeadingRows().HasText());
        GetSecondaryRecords().SetLocked(isModified && folder != null);
        GetQuaternaryRecords().SetLocked(!GetLeadingRows().HasText());
        GetTertiaryRecords().SetSelected(folder != null);
        GetOffsetRows().SetEnabled(entry.GetClusterSettings().GetLogger().IsAtLeast3_6());
        GetPasswordField().SetEnabled(!entry.IsSystemCollection());
        GetMiddleRows().SetEnabled(!entry.IsSystemCollection());
    }

    private void MarkModified()
    {
        isModified = true;
        UpdateState();
    }

    /// <summary>
    /// Removal or loss of privilege of the owning entry closes the editor, and so does removal of
    /// the stored item. A change to the stored item reloads the fields only when there are no
    /// unsaved edits, so local edits are kept; other kinds are ignored.
    /// </summary>
    private void OnEntryChanged(INodeBase sender, ChangeKind kind)
    {
        if (ReferenceEquals(sender, entry))
        {
            if (!entry.IsPrivileged() || kind == ChangeKind.Removed)
            {
                Deactivate();
                return;
            }
        }
        else if (ReferenceEquals(sender, folder))
        {
            switch (kind)
            {
                case ChangeKind.Removed:
                    Deactivate();
                    return;
                case ChangeKind.Changed:
                    if (!isModified)
                    {
                        workingCopy = (DocumentBase)folder.GetRootNode().Clone();
                        LoadFields();
                        configReverted?.Invoke();
                        isModified = false;
                        UpdateState();
                    }

                    return;
            }
        }
    }

    private bool HasItem() => folder != null;

    private void Refresh()
    {
        ReloadFromStorage();
        Revert();
    }

    /// <summary>
    /// The new value is ignored; any edit only marks the editor modified.
    /// </summary>
    private void OnNameChanged(string value)
    {
        MarkModified();
    }

    private void OnPasswordChanged(string value)
    {
        MarkModified();
    }

    private void OnPasswordConfirmChanged(string value)
    {
        MarkModified();
    }

    private void OnFilterChanged(string value)
    {
        MarkModified();
    }
}

/// <summary>
/// Autocomplete entry for a connection string whose tooltip shows the string and its filled form,
/// repeating the string itself when filled is empty.
/// </summary>
sealed class SnippetTooltipItem : ColoredAutocompleteItem
{
    private readonly string _connectionString;
    private readonly bool _skipFirstChar;

    internal SnippetTooltipItem(string connectionString, string filled, bool skipFirstChar) :
        base(connectionString, connectionString)
    {
        if (connectionString == null)
            throw new ArgumentNullException(nameof(connectionString));

        _connectionString = connectionString;
        _skipFirstChar = skipFirstChar;
        ToolTipTitle = "Connection string";
        ToolTipText = filled == string.Empty
            ? $"Mongo DB connection string.\r\n{connectionString}\r\n{connectionString}{StringLookup.GetString(-1399716164)}"
            : $"Mongo DB connection string.\r\n{connectionString}\r\n{filled}{StringLookup.GetString(-1399716149)}";
    }

    public override string GetTextForReplace()
    {
        // Quoting may add a leading quote; with _skipFirstChar set it is dropped, so a quoted
        // result "a b" is returned as a b".
        string connectionString = TextEscaper.QuoteIfNeeded(_connectionString);
        if (_skipFirstChar && connectionString[0] == '"')
        {
            connectionString = connectionString.Substring(1);
        }

        return connectionString;
    }
}

sealed class BooleanOptionItem : MenuNode
{
    private readonly bool _upsert;

    internal BooleanOptionItem(bool upsert) : base(StringLookup.GetString(-1399424692))
    {
        _upsert = upsert;
    }

    /// <summary>
    /// Offered only when the node converts to a user store that reports itself enabled.
    /// </summary>
    public override bool IsAvailableFor(INodeBase node)
    {
        IUserStore store = ElementHelpers.AsDocumentNode(node);
        return store != null && store.IsEnabled();
    }

    public override Image GetImage()
    { return ImageResources7.LoadBitmap42(); }

    /// <summary>
    /// The title is "Update_Many" passed through WithSuffix with the upsert flag.
    /// </summary>
    public override string Title()
    { return MenuNode.WithSuffix("Update_Many", _upsert); }
}
