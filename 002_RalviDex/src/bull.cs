/// <summary>
/// Reads role definitions from a document store and renders query objects as text.
/// FilterNodeProvider runs one command, parses each returned role's inherited roles and privileges
/// into RoleDocument objects, and returns either all of them or the first match. DataViewController
/// must be bound to a node through Store before its collection methods are used. Its Fill creates
/// the target collection and returns a DataTableBulkWriter, and Register later records that
/// collection in the storage tree. CodeSnippetFormatter picks a renderer by runtime type. It prints
/// each BSON document compactly, or indented when the compact form is at least 40 characters long.
/// </summary>
internal sealed class FilterNodeProvider : IPageGroupList
{
    private readonly IMongoStore2 store;

    /// <summary>
    /// Rejects a null store up front, so every later call can use the field without a null check.
    /// </summary>
    internal FilterNodeProvider(IMongoStore2 store)
    {
        if (store == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399448343));
        }
        this.store = store;
    }
    /// <summary>
    /// Returns an empty list when the server version check fails, because no command is sent in
    /// that case.
    /// </summary>
    public System.Collections.Generic.IEnumerable<RoleDocument> GetGroups()
    {
        System.Collections.Generic.List<RoleDocument> roles = new System.Collections.Generic.List<RoleDocument>();
        if (store.GetServer().IsAtLeast2_6())
        {
            LoadRoles(roles, string.Empty);
        }
        return roles;
    }

    /// <summary>
    /// Passing string.Empty sends the numeric value 1 under the first command key instead of a
    /// name, so the reply lists every role. Any other value asks for that one name. Both command
    /// shapes set the second key to true.
    /// </summary>
    private void LoadRoles(System.Collections.Generic.ICollection<RoleDocument> roles, string filter)
    {
        MongoDB.Bson.BsonDocument command;
        if (!(filter == string.Empty))
        {
            command = new MongoDB.Bson.BsonDocument();
            command.Add(StringLookup.GetString(-1399448324), filter);
            command.Add(StringLookup.GetString(-1399448564), true);
        }
        else
        {
            command = new MongoDB.Bson.BsonDocument();
            command.Add(StringLookup.GetString(-1399448324), 1);
            command.Add(StringLookup.GetString(-1399448564), true);
        }

        SearchCriteria criteria;
        MongoDB.Bson.BsonDocument resource;
        RoleDocument role;
        string inheritedName, inheritedDatabase;
        MongoDB.Bson.BsonValue rolesValue;
        int elementCount;
        var request = command;
        // The same looked-up key names the reply's role array and, inside each role, that role's
        // inherited-role array.
        rolesValue = store.RunDocument(request).AsBsonDocument[StringLookup.GetString(-1399448551)];
        // A null value under that key means nothing was found. In that case the method returns
        // before any role is added.
        if (rolesValue.IsBsonNull)
        {
            return;
        }
        foreach (MongoDB.Bson.BsonDocument roleDocument in rolesValue.AsBsonArray)
        {
            var name = roleDocument[StringLookup.GetString(-1399657190)].AsString;
            var database = roleDocument[StringLookup.GetString(-1399603046)].AsString;
            // Roles whose boolean flag is true are skipped entirely: no RoleDocument is built and
            // nothing is added to the output.
            if (!roleDocument[StringLookup.GetString(-1399448531)].AsBoolean)
            {
                role = new RoleDocument(name);
                foreach (var inherited in roleDocument[StringLookup.GetString(-1399448551)].AsBsonArray)
                {
                    // Both parts are reset for each entry. An entry that is neither a string nor a
                    // document therefore adds a role with empty name and empty database.
                    inheritedName = string.Empty;
                    inheritedDatabase = string.Empty;
                    switch (inherited.BsonType)
                    {
                    // A bare string names a role in the same database as the role that inherits
                    // it.
                    case MongoDB.Bson.BsonType.String:
                        inheritedName = inherited.AsString;
                        inheritedDatabase = database;
                        break;
                    case MongoDB.Bson.BsonType.Document:
                        var inheritedDocument = inherited.AsBsonDocument;
                        inheritedName = inheritedDocument[StringLookup.GetString(-1399657190)].AsString;
                        inheritedDatabase = inheritedDocument[StringLookup.GetString(-1399603046)].AsString;
                        break;
                    }
                    role.AddRole(inheritedDatabase, inheritedName);
                }
                foreach (MongoDB.Bson.BsonDocument privilege in roleDocument[StringLookup.GetString(-1399448515)].AsBsonArray)
                {
                    resource = privilege[StringLookup.GetString(-1399448498)].AsBsonDocument;
                    criteria = null;
                    elementCount = resource.ElementCount;
                    // A resource with one element is checked for two keys in turn and gives
                    // match-all or match-none. A resource with two elements gives a field match
                    // built from the database value and a second value. Any other element count,
                    // or a one-element resource with neither key, leaves criteria null.
                    switch (elementCount)
                    {
                    case 1:
                        MongoDB.Bson.BsonValue value;
                        if (resource.TryGetValue(StringLookup.GetString(-1399448483), out value))
                        {
                            criteria = SearchCriteria.CreateMatchAll();
                        }
                        else if (resource.TryGetValue(StringLookup.GetString(-1399448477), out value))
                        {
                            criteria = SearchCriteria.CreateMatchNone();
                        }
                        break;
                    case 2:
                        criteria = SearchCriteria.CreateFieldMatch(resource[StringLookup.GetString(-1399603046)].AsString, resource[StringLookup.GetString(-1399394434)].AsString);
                        break;
                    }
                    // Actions are attached only when a criteria object exists.
                    if (criteria != null)
                    {
                        foreach (var action in privilege[StringLookup.GetString(-1399448451)].AsBsonArray)
                        {
                            criteria.GetTags().Add(action.AsString);
                        }
                    }
                    // A null criteria is still added, so the privilege list keeps one entry per
                    // privilege in the reply.
                    role.GetPrivileges().Add(criteria);
                }
                roles.Add(role);
            }
        }
    }
    /// <summary>
    /// Returns null both when the version check fails and when no role came back. Otherwise it
    /// returns the first parsed role.
    /// </summary>
    public EntityBase FindFilterNode(string name)
    {
        System.Collections.Generic.List<RoleDocument> roles = new System.Collections.Generic.List<RoleDocument>();
        if (store.GetServer().IsAtLeast2_6())
        {
            LoadRoles(roles, name);
        }
        if (roles.Count <= 0)
        {
            return null;
        }
        return roles[0];
    }
}
internal sealed class DataViewController : IImportTarget
{
    private readonly IStorageService storage;

    /// <summary>
    /// Both entry and store stay null until Store is called. Contains, Remove, Fill and Register
    /// depend on that call having been made first.
    /// </summary>
    private IDocumentEntry entry;

    private IMongoStore2 store;

    public DataViewController(IStorageService storage)
    {
        if (storage == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399394464));
        }
        this.storage = storage;
    }
    /// <summary>
    /// Casts the node to IDocumentEntry, so any other node type throws InvalidCastException. It
    /// then opens the store from the entry's cluster settings and tooltip.
    /// </summary>
    public void Store(INodeBase node)
    {
        if (node == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399394453));
        }
        entry = (IDocumentEntry)node;
        store = entry.GetClusterSettings().OpenStore(entry.GetTooltip());
    }
    public string Load(string name)
    {
        return TextEscaper.ToIdentifier(name);
    }

    public bool Contains(string name)
    {
        return store.CollectionExists(name);
    }

    public void Remove(string name)
    {
        store.DropCollection(name);
    }
    /// <summary>
    /// First issues the collection-creation command through a MongoCommandService on the bound
    /// store. The returned writer gets a separately opened store from the same settings, not the
    /// shared field.
    /// </summary>
    public IRowCounter Fill(string name, System.Data.DataTable table)
    {
        CollectionOptions3 options = new CollectionOptions3(name, true);
        MongoCommandService service = new MongoCommandService(store);
        service.InsertDocument(options);
        return new DataTableBulkWriter(entry.GetClusterSettings().OpenStore(entry.GetTooltip()), name, table);
    }
    /// <summary>
    /// The cast means only writers created by Fill can be registered. If the entry has no document
    /// with the writer's collection name, a new node is inserted. Otherwise an Updated change is
    /// applied to the existing one, which requires storage to also implement INodeView.
    /// </summary>
    public void Register(IRowCounter counter)
    {
        DataTableBulkWriter writer = (DataTableBulkWriter)counter;
        IUserEditor existing = entry.GetDocuments().FindByName(writer.GetCollectionName());
        if (existing == null)
        {
            storage.InsertNode(entry, writer.GetCollectionName());
            return;
        }
        ((INodeView)storage).ApplyChange(new Change(existing, ChangeKind2.Updated));
    }
    public string Serialize(Account account)
    {
        return ElementHelpers.BuildDescription(account);
    }
    /// <summary>
    /// Each null-conditional step returns null instead of throwing when the entry, settings or
    /// connection is missing, for example before Store has run.
    /// </summary>
    public System.Nullable<System.Drawing.Color> GetColor()
    {
        return entry?.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
    }

    /// <summary>
    /// The default-name pair reads and writes the host's cache folder setting. The prefix pair
    /// below does the same with the config folder.
    /// </summary>
    public string GetDefaultName()
    {
        return storage.Host().GetAppDataSettings().GetCacheFolder();
    }
    public void SetDefaultName(string name)
    {
        storage.Host().GetAppDataSettings().SetCacheFolder(name);
    }

    public string GetPrefix()
    {
        return storage.Host().GetAppDataSettings().GetConfigFolder();
    }
    public void SetPrefix(string prefix)
    {
        storage.Host().GetAppDataSettings().SetConfigFolder(prefix);
    }

    public string GetSuffix()
    {
        return StringLookup.GetString(-1399394434);
    }
}
internal sealed class InputDialog : PreviewDialog, IErrorReporter, IFormLayout
{
    private System.ComponentModel.IContainer components;
    public InputDialog(DialogContext context, System.Windows.Forms.Form owner)
        : base(context, owner)
    {
        InitializeComponent();
    }
    /// <summary>
    /// The message is inserted into a looked-up format string before being passed to the base
    /// dialog.
    /// </summary>
    public void ShowMessage(string message)
    {
        SetMessage(string.Format(StringLookup.GetString(-1399738929), message));
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Layout is suspended and both panels are put in initialization mode before fonts, positions
    /// and sizes are set, then resumed in reverse order. This keeps the panels from relaying out
    /// after each property change.
    /// </summary>
    private void InitializeComponent()
    {
        ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
        base.SuspendLayout();
        okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        okButton.Appearance.Options.UseFont = true;
        okButton.Location = new System.Drawing.Point(284, 13);
        okButton.Margin = new System.Windows.Forms.Padding(5);
        cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        cancelButton.Appearance.Options.UseFont = true;
        cancelButton.Location = new System.Drawing.Point(367, 13);
        base.ClientSize = new System.Drawing.Size(524, 161);
        base.Margin = new System.Windows.Forms.Padding(5);
        base.Name = StringLookup.GetString(-1399739136);
        ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
        base.ResumeLayout(false);
    }
}
internal sealed class CodeSnippetFormatter
{
    /// <summary>
    /// When true, every renderer ends its output with a semicolon after the closing parenthesis.
    /// </summary>
    private readonly bool appendSemicolon;

    private readonly string indent = new string(' ', 4);

    public CodeSnippetFormatter(bool appendSemicolon)
    {
        this.appendSemicolon = appendSemicolon;
    }
    /// <summary>
    /// Types are tested in a fixed order and the first match wins. An item of any other type
    /// reaches the throw, which names its runtime type.
    /// </summary>
    public string Format(NamedItem4 item)
    {
        var find = item as QueryRequest2;
        if (find != null)
        {
            return FormatFind(find);
        }
        var batch = item as QueryBatch;
        if (batch != null)
        {
            return FormatBatch(batch);
        }
        var holder = item as DocumentHolder;
        if (holder != null)
        {
            return FormatSingleDocument(holder);
        }
        var query = item as QueryRequest;
        if (query != null)
        {
            return FormatSortedQuery(query);
        }
        throw new System.Exception(StringLookup.GetString(-1399774215) + item.GetType().Name + StringLookup.GetString(-1399670158));
    }

    private string FormatSingleDocument(DocumentHolder holder)
    {
        var builder = new System.Text.StringBuilder(StringLookup.GetString(-1399774433));
        builder.Append(TextEscaper.QuoteIfNeeded(holder.GetDescription())).Append(StringLookup.GetString(-1399774431));
        // Passing 0 and 1 leaves a compact document unindented but shifts a multiline one by four
        // spaces. Newlines then put it on its own lines between the parentheses.
        Label document = ToLabel(holder.GetDocument(), 0, 1);
        if (!document.IsEmpty())
        {
            if (document.GetFlag())
            {
                builder.Append(System.Environment.NewLine);
            }
            builder.Append(document.GetName());
            if (document.GetFlag())
            {
                builder.Append(System.Environment.NewLine);
            }
        }
        builder.Append(')');
        if (appendSemicolon)
        {
            builder.Append(';');
        }
        return builder.ToString();
    }

    private string FormatFind(QueryRequest2 request)
    {
        var builder = new System.Text.StringBuilder(StringLookup.GetString(-1399774433));
        builder.Append(TextEscaper.QuoteIfNeeded(request.GetDescription())).Append(StringLookup.GetString(-1399774404));
        System.Nullable<int> count;
        var filter = ToLabel(request.GetFilter(), 0, 1);
        var sort = ToLabel(request.GetSort(), 0, 1);
        // Sort is written as the second argument, so a sort without a filter needs a placeholder
        // filter in the first position. The placeholder label is single-line.
        if (!sort.IsEmpty() && filter.IsEmpty())
        {
            filter = new Label(StringLookup.GetString(-1399676256), false);
        }
        if (!filter.IsEmpty())
        {
            if (filter.GetFlag())
            {
                builder.Append(System.Environment.NewLine);
            }
            builder.Append(filter.GetName());
            if (!sort.IsEmpty())
            {
                builder.Append(',').Append(sort.GetFlag() ? System.Environment.NewLine : StringLookup.GetString(-1399676288)).Append(sort.GetName());
            }
            // The closing parenthesis moves to its own line if either argument was printed
            // multiline.
            if (filter.GetFlag() || sort.GetFlag())
            {
                builder.Append(System.Environment.NewLine);
            }
        }
        builder.Append(')');
        // The projection goes into its own call after the closing parenthesis. Limit, skip and the
        // count suffix follow in that order, each only when present.
        var projection = ToLabel(request.GetProjection(), 0, 1);
        if (!projection.IsEmpty())
        {
            builder.Append(StringLookup.GetString(-1399774399));
            if (projection.GetFlag())
            {
                builder.Append(System.Environment.NewLine);
            }
            builder.Append(projection.GetName());
            if (projection.GetFlag())
            {
                builder.Append(System.Environment.NewLine);
            }
            builder.Append(')');
        }
        count = request.GetLimit();
        if (count.HasValue)
        {
            var limitBuilder = builder.Append(StringLookup.GetString(-1399774378));
            count = request.GetLimit();
            limitBuilder.Append(BsonConverter.FormatInt64(count.Value)).Append(')');
        }
        count = request.GetSkip();
        if (count.HasValue)
        {
            var skipBuilder = builder.Append(StringLookup.GetString(-1399774373));
            count = request.GetSkip();
            skipBuilder.Append(BsonConverter.FormatInt64(count.Value)).Append(')');
        }
        if (request.GetWithCount())
        {
            builder.Append(StringLookup.GetString(-1399774359));
        }
        if (appendSemicolon)
        {
            builder.Append(';');
        }
        return builder.ToString();
    }

    private string FormatBatch(QueryBatch batch)
    {
        var builder = new System.Text.StringBuilder(StringLookup.GetString(-1399774433));
        builder.Append(TextEscaper.QuoteIfNeeded(batch.GetDescription())).Append(StringLookup.GetString(-1399774344));
        var level = 0;
        // With more than one document, the list is wrapped in brackets indented four spaces, and
        // documents use level 2, which gives eight spaces.
        if (batch.GetDocuments().Count > 1)
        {
            builder.Append(System.Environment.NewLine).Append(indent).Append('[').Append(System.Environment.NewLine);
            level = 2;
        }
        // With zero documents nothing is printed between the opening text and ')'. A single
        // document is printed at level 0 with no brackets.
        for (var i = 0; i < batch.GetDocuments().Count; i++)
        {
            if (i != 0)
            {
                builder.Append(',').Append(System.Environment.NewLine);
            }
            var document = ToLabel(batch.GetDocuments()[i], level, level);
            builder.Append(document.GetName());
        }
        if (batch.GetDocuments().Count > 1)
        {
            builder.Append(System.Environment.NewLine).Append(indent).Append(']').Append(System.Environment.NewLine);
        }
        builder.Append(')');
        if (appendSemicolon)
        {
            builder.Append(';');
        }
        return builder.ToString();
    }

    private string FormatSortedQuery(QueryRequest query)
    {
        BsonConverter converter = new BsonConverter();
        converter.SetIndent(false);
        System.Text.StringBuilder builder;
        System.Collections.Generic.List<string> fields;
        int i, totalLength, level;
        string field;
        BsonConverter valueConverter = converter;
        builder = new System.Text.StringBuilder(StringLookup.GetString(-1399774433));
        builder.Append(TextEscaper.QuoteIfNeeded(query.GetDescription())).Append(StringLookup.GetString(-1399775089));
        fields = new System.Collections.Generic.List<string>();
        totalLength = 0;
        // Each field is its quoted name, a separator and the quoted value. totalLength adds up
        // these strings but not the separators used between them.
        foreach (NamedValue2 sortField in query.GetSortFields())
        {
            field = TextEscaper.QuoteLiteral(sortField.GetName()) + StringLookup.GetString(-1399775078) + valueConverter.FormatValueWithQuotes(sortField.GetValue(), true);
            totalLength += field.Length;
            fields.Add(field);
        }
        {
            // The threshold is strictly over 40. For example, two 15-character fields total 30 and
            // stay inline, while three total 45 and get a braced block with each field on its own
            // line, indented eight spaces.
            if (totalLength > 40)
            {
                builder.AppendLine().Append(indent).Append('{').AppendLine();
                for (i = 0; i < fields.Count; i++)
                {
                    builder.Append(indent).Append(indent).Append(fields[i]);
                    if (i < fields.Count - 1)
                    {
                        builder.Append(',');
                    }
                    builder.AppendLine();
                }
                builder.Append(indent).Append(StringLookup.GetString(-1399775060));
                // After the multiline sort block, level 1 indents the filter four spaces to line
                // up with the block. In the inline case level 0 adds no indent.
                level = 1;
            }
            else
            {
                builder.Append(StringLookup.GetString(-1399775051)).Append(string.Join(StringLookup.GetString(-1399670167), fields)).Append(StringLookup.GetString(-1399775042));
                level = 0;
            }

            {
                Label filter = ToLabel(query.GetFilterDocument(), level, level);
                if (!filter.IsEmpty())
                {
                    // A multiline filter starts on a new line. Otherwise a looked-up separator
                    // follows the sort argument on the same line.
                    builder.Append(filter.GetFlag() ? System.Environment.NewLine : StringLookup.GetString(-1399676288));
                    builder.Append(filter.GetName());
                    if (filter.GetFlag())
                    {
                        builder.Append(System.Environment.NewLine);
                    }
                }
                builder.Append(')');
                if (appendSemicolon)
                {
                    builder.Append(';');
                }
                return builder.ToString();
            }
        }
    }

    /// <summary>
    /// Null and empty documents give Label.Empty, which every caller checks before printing. The
    /// compact form is rendered first. At 40 characters or more the document is rendered again with
    /// indentation, marked multiline, and given expandedLevel instead of compactLevel. A nonzero
    /// level shifts every line by four spaces per level, so level 2 adds eight.
    /// </summary>
    private static Label ToLabel(MongoDB.Bson.BsonDocument document, int compactLevel, int expandedLevel)
    {
        if (document == null || document.ElementCount == 0)
        {
            return Label.Empty;
        }
        BsonConverter converter = new BsonConverter();
        converter.SetIndent(false);
        BsonConverter formatter = converter;
        var multiline = false;
        var level = compactLevel;
        // Labels are replaced before the length is measured, so the 40-character test applies to
        // the final text.
        string text = ReplaceLabels(formatter.ToJson(document));
        if (text.Length >= 40)
        {
            formatter.SetIndent(true);
            multiline = true;
            level = expandedLevel;
            text = ReplaceLabels(formatter.ToJson(document));
        }
        if (level != 0)
        {
            text = TextHelpers2.IndentLines(text, 4 * level);
        }
        return new Label(text, multiline);
    }

    /// <summary>
    /// For each entry in LabelTable.Labels, every occurrence wrapped in one pair of looked-up
    /// strings is rewritten with a different pair. Entries are applied in table order, each on the
    /// output of the one before.
    /// </summary>
    private static string ReplaceLabels(string text)
    {
        foreach (string label in LabelTable.Labels)
        {
            text = text.Replace(StringLookup.GetString(-1399775040) + label + StringLookup.GetString(-1399599008), StringLookup.GetString(-1399676288) + label + StringLookup.GetString(-1399743712));
        }
        return text;
    }
}
