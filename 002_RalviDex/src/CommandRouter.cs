/*
 * Routes a command to one of ten actions, chosen by the command's third part, and supplies a page
 * color for it. IsColored compares that part with a fixed set of looked-up names and runs the
 * first matching handler. Each handler resolves the entry's source name to a user store, and most
 * then resolve its source folder to a document entry inside that user. Five handlers go on to find
 * a child item by source id. The found object is marked selected through the document editor and
 * handed to one injected service. A handler returns false as soon as any lookup fails, so true
 * means its action ran.
 */
using System;
using System.Drawing;

sealed class CommandRouter : IPageColorProvider
{

    #region АТРИБУТЫ

    readonly IStorageService storage;

    readonly IDocumentCollectionEditor documentEditor;

    readonly IAcceptor acceptor;

    readonly IItemWriter itemWriter;

    readonly IVisitor visitor;

    readonly IRowCopier rowCopier;

    readonly RegistryBase registry;

    readonly SubscriptionBase subscription;

    readonly IAccessor accessor;

    readonly ITextItemWriter textItemWriter;

    readonly IRowSink rowSink;

    readonly IExportService exportService;

    #endregion



    #region  КОНСТРУКТОРЫ ЭКЗЕМПЛЯРА

    /// <summary>
    /// Every dependency is required. exportService is checked before the others, so when several
    /// arguments are null, its exception is the one thrown; it is stored last, once all the others
    /// have passed.
    /// </summary>
    public CommandRouter(IStorageService storage, IDocumentCollectionEditor documentEditor, IAcceptor acceptor, IItemWriter itemWriter, IVisitor visitor, IRowCopier rowCopier, IExportService exportService, RegistryBase registry, SubscriptionBase subscription, IAccessor accessor, ITextItemWriter textItemWriter, IRowSink rowSink)
    {
        if (exportService == null)
        {
            throw new ArgumentNullException( StringLookup.GetString( -1399395045));
        }

        this.storage = storage ?? throw new ArgumentNullException( StringLookup.GetString( -1399395026));
        this.documentEditor = documentEditor ?? throw new ArgumentNullException( StringLookup.GetString( -1399395023));
        this.acceptor = acceptor ?? throw new ArgumentNullException( StringLookup.GetString( -1399395004));
        this.itemWriter = itemWriter ?? throw new ArgumentNullException( StringLookup.GetString( -1399394993));
        this.visitor = visitor ?? throw new ArgumentNullException( StringLookup.GetString( -1399394990));
        this.rowCopier = rowCopier ?? throw new ArgumentNullException( StringLookup.GetString( -1399394971));
        this.registry = registry ?? throw new ArgumentNullException( StringLookup.GetString( -1399394968));
        this.subscription = subscription ?? throw new ArgumentNullException( StringLookup.GetString( -1399394957));
        this.accessor = accessor ?? throw new ArgumentNullException( StringLookup.GetString( -1399397754));
        this.textItemWriter = textItemWriter ?? throw new ArgumentNullException( StringLookup.GetString( -1399397751));
        this.rowSink = rowSink ?? throw new ArgumentNullException( StringLookup.GetString( -1399397732));
        this.exportService = exportService;
    }

    #endregion



    #region  ВИРТУАЛЬНЫЕ МЕТОДЫ

    /// <summary>
    /// Names are compared in a fixed order and the first match wins. A null name, or one matching
    /// none of the ten, returns false without looking anything up.
    /// </summary>
    public bool IsColored(CommandResult command)
    {
        ConnectionEntry entry = command as ConnectionEntry;
        string name = command.GetThirdPart();

        if (name == null)
        {
            return false;
        }

        if (name == StringLookup.GetString( -1399720198))
        {
            return HandleDocument(entry);
        }

        if (name == StringLookup.GetString( -1399720428))
        {
            return HandleFunction(entry);
        }

        if (name == StringLookup.GetString( -1399720411))
        {
            return HandleRule(entry);
        }

        if (name == StringLookup.GetString( -1399720368))
        {
            return HandleCopy(entry);
        }

        if (name == StringLookup.GetString( -1399720348))
        {
            return HandleExport(entry);
        }

        if (name == StringLookup.GetString( -1399720394))
        {
            return HandleTrigger(entry);
        }

        if (name == StringLookup.GetString( -1399720377))
        {
            return HandleView(entry);
        }

        if (name == StringLookup.GetString( -1399720332))
        {
            return HandleAccess(entry);
        }

        if (name == StringLookup.GetString( -1399720060))
        {
            return HandleDocumentText(entry);
        }

        if (name == StringLookup.GetString( -1399720047))
        {
            return HandleUser(entry);
        }

        return false;
    }

    /// <summary>
    /// Resolves and, if needed, activates the user by source name only, then selects it and passes
    /// it to the row sink; folder and id are not read.
    /// </summary>
    bool HandleUser(ConnectionEntry entry)
    {
        IUserStore user = FindUser(entry, true);

        if (user == null)
        {
            return false;
        }

        documentEditor.SetDocumentSelected(user, true);
        rowSink.Accept(user);

        return true;
    }

    /// <summary>
    /// Unlike HandleDocument, a missing child does not stop this action. The text writer receives
    /// the source id when it names an existing item in the document's collection, and an empty
    /// string otherwise; for example, id A with no such item yields an empty string.
    /// </summary>
    bool HandleDocumentText(ConnectionEntry entry)
    {
        IDocumentEntry document = FindDocumentEntry(entry, true);

        if (document == null)
        {
            return false;
        }

        documentEditor.SetDocumentSelected(document, true);
        textItemWriter.WriteItem(document, document.GetDocuments().Find(entry.GetSourceId()) != null ? entry.GetSourceId() : string.Empty);

        return true;
    }

    /// <summary>
    /// Looks the user up with activate false, so asking for a color never raises the activation
    /// event. A missing user, or a user returning no color, gives Color.Empty.
    /// </summary>
    public Color GetColor(CommandResult command)
    {
        ConnectionEntry entry = command as ConnectionEntry;
        Color? color = FindUser(entry, false)?.GetColor();

        if (!color.HasValue)
        {
            return Color.Empty;
        }

        return color.GetValueOrDefault();
    }

    /// <summary>
    /// Needs both an activated document entry and a child found by source id. The child, not the
    /// entry, is selected and accepted.
    /// </summary>
    bool HandleDocument(ConnectionEntry entry)
    {
        IDocumentEntry document = FindDocumentEntry(entry, true);

        if (document == null)
        {
            return false;
        }

        IUserEditor editor = document.GetDocuments().Find(entry.GetSourceId());

        if (editor == null)
        {
            return false;
        }

        documentEditor.SetDocumentSelected(editor, true);
        acceptor.Accept(editor);

        return true;
    }

    /// <summary>
    /// Same lookup chain as HandleDocument, but over the document's functions; the function found
    /// is selected and handed to the item writer.
    /// </summary>
    bool HandleFunction(ConnectionEntry entry)
    {
        IDocumentEntry document = FindDocumentEntry(entry, true);

        if (document == null)
        {
            return false;
        }

        ICollectionHandle function = document.GetFunctions().Find(entry.GetSourceId());

        if (function == null)
        {
            return false;
        }

        documentEditor.SetDocumentSelected(function, true);
        itemWriter.WriteItem(function);

        return true;
    }

    /// <summary>
    /// Same chain over the document's rules; the rule found is selected and passed to the visitor.
    /// </summary>
    bool HandleRule(ConnectionEntry entry)
    {
        IDocumentEntry document = FindDocumentEntry(entry, true);

        if (document == null)
        {
            return false;
        }

        IBindable6 rule = document.GetRules().Find(entry.GetSourceId());

        if (rule == null)
        {
            return false;
        }

        documentEditor.SetDocumentSelected(rule, true);
        visitor.Visit(rule);

        return true;
    }

    bool HandleCopy(ConnectionEntry entry)
    {
        // A non-empty source folder targets a document inside the user, and an empty one targets
        // the user itself. A null folder also takes this first branch, since only the exact empty
        // string compares equal.
        if (entry.GetSourceFolder() != string.Empty)
        {
            IDocumentEntry document = FindDocumentEntry(entry, true);

            if (document == null)
            {
                return false;
            }

            documentEditor.SetDocumentSelected(document, true);
            rowCopier.Subscribe(document, true, string.Empty);
        }
        else
        {
            IUserStore user = FindUser(entry, true);

            if (user == null)
            {
                return false;
            }

            documentEditor.SetDocumentSelected(user, true);
            rowCopier.Subscribe(user, true);
        }

        return true;
    }

    /// <summary>
    /// Exports the activated document with fixed arguments (true and an empty string) and selects
    /// nothing first.
    /// </summary>
    bool HandleExport(ConnectionEntry entry)
    {
        IDocumentEntry document = FindDocumentEntry(entry, true);

        if (document == null)
        {
            return false;
        }

        exportService.Export(document, true, string.Empty);

        return true;
    }

    /// <summary>
    /// Same chain over the document's triggers; the trigger found is selected and given to the
    /// registry.
    /// </summary>
    bool HandleTrigger(ConnectionEntry entry)
    {
        IDocumentEntry document = FindDocumentEntry(entry, true);

        if (document == null)
        {
            return false;
        }

        IFolderView trigger = document.GetTriggers().Find(entry.GetSourceId());

        if (trigger == null)
        {
            return false;
        }

        documentEditor.SetDocumentSelected(trigger, true);
        registry.Accept(trigger);

        return true;
    }

    /// <summary>
    /// Same chain over the document's views; the view found is selected and passed to the
    /// subscription's Save.
    /// </summary>
    bool HandleView(ConnectionEntry entry)
    {
        IDocumentEntry document = FindDocumentEntry(entry, true);

        if (document == null)
        {
            return false;
        }

        IGridNodeView view = document.GetViews().Find(entry.GetSourceId());

        if (view == null)
        {
            return false;
        }

        documentEditor.SetDocumentSelected(view, true);
        subscription.Save(view);

        return true;
    }

    /// <summary>
    /// Selects the document entry itself, not a child, and calls the accessor with an empty second
    /// argument.
    /// </summary>
    bool HandleAccess(ConnectionEntry entry)
    {
        IDocumentEntry document = FindDocumentEntry(entry, true);

        if (document == null)
        {
            return false;
        }

        documentEditor.SetDocumentSelected(document, true);
        accessor.Access(document, string.Empty);

        return true;
    }

    #endregion



    #region СТАТИЧЕСКИЕ КОНТРОЛЛЕРЫ И ГЕТТЕРЫ

    /// <summary>
    /// Finds the user by source name. With activate true, a disabled user gets one activation
    /// attempt through the storage and is returned only if it is enabled afterwards. With activate
    /// false, the user is returned whatever its state.
    /// </summary>
    IUserStore FindUser(ConnectionEntry entry, bool activate)
    {
        IUserStore user = storage.FindEntry(entry.GetSourceName());

        if (user == null)
        {
            return null;
        }

        if (activate)
        {
            // The storage must also implement INodeView, otherwise this cast throws
            // InvalidCastException.
            if (!user.IsEnabled())
            {
                ((INodeView) storage).RaiseEvent(user, new ImageDescriptor());
            }

            // Rechecked after the event is raised; a user that is still disabled yields null.
            if (!user.IsEnabled())
            {
                return null;
            }
        }

        return user;
    }

    /// <summary>
    /// Resolves the user first, passing activate through, then finds the document by source folder.
    /// With activate true, an unprivileged document gets the same single activation attempt and is
    /// dropped if it stays unprivileged.
    /// </summary>
    IDocumentEntry FindDocumentEntry(ConnectionEntry entry, bool activate)
    {
        IUserStore user = FindUser(entry, activate);

        if (user == null)
        {
            return null;
        }

        IDocumentEntry document = user.GetUsers().Find(entry.GetSourceFolder());

        if (document == null)
        {
            return null;
        }

        if (activate)
        {
            if (!document.IsPrivileged())
            {
                ((INodeView) storage).RaiseEvent(document, new ImageDescriptor());
            }

            if (!document.IsPrivileged())
            {
                return null;
            }
        }

        return document;
    }

    #endregion

}
