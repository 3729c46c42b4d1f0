/*
 * Reports a node's connection state and applies the follow-up after a toolbar refresh. The
 * constructor requires storage, an entry factory and converters. BuildConnectionText describes the
 * account's connection settings. OnError stores any failure reported during a refresh. OnRefreshed
 * then removes both toolbar handlers and, only if no error was stored, applies the credential,
 * selects the nodes and records the changes in storage.
 */
using System;
using System.Text;

internal sealed class StatusReporter
{
    private readonly IStorageService m_storage;
    private readonly IEntryFactory m_entryFactory;
    private readonly IConverterRegistry m_converters;
    private IRetryPolicy m_retryPolicy;
    private Account m_account;
    private INodeBase m_node;
    private IToolbarView m_toolbar;
    private IRunner m_runner;
    private Exception m_error;

    /// <summary>
    /// Each dependency is checked separately and throws ArgumentNullException when null.
    /// </summary>
    public StatusReporter(IStorageService storage, IEntryFactory entryFactory, IConverterRegistry converters)
    {
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415062));
        }
        if (entryFactory == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415043));
        }
        if (converters == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415296));
        }
        m_storage = storage;
        m_entryFactory = entryFactory;
        m_converters = converters;
    }

    /// <summary>
    /// A document entry supplies its cluster settings, and otherwise the account itself is tried as
    /// a user store. When neither applies the text is empty. An enabled store gets its logger text
    /// before the options summary.
    /// </summary>
    private string BuildConnectionText()
    {
        IDocumentEntry entry = (object)m_account as IDocumentEntry;
        IUserStore store = entry != null ? entry.GetClusterSettings() : (object)m_account as IUserStore;
        if (store == null)
        {
            return string.Empty;
        }
        StringBuilder builder = new StringBuilder();
        if (store.IsEnabled())
        {
            builder.AppendFormat(StringLookup.GetString(-1399415285) + store.GetLogger().ToString() + StringLookup.GetString(-1399676686), Array.Empty<object>());
        }
        builder.Append(store.GetConnection().Options.GetSummary());
        return builder.ToString();
    }

    /// <summary>
    /// Kept so that OnRefreshed can skip all selection and credential updates after a failed
    /// refresh.
    /// </summary>
    private void OnError(Exception error)
    {
        m_error = error;
    }

    private void SetRunnerFlag(string name, bool value)
    {
        m_runner.SetFlag(name, value);
    }

    /// <summary>
    /// Both handlers are removed first, so this runs once for each subscription even when an error
    /// was stored.
    /// </summary>
    private void OnRefreshed()
    {
        m_toolbar.RemoveHoverHandler(new PageRefreshHandler(OnRefreshed));
        m_toolbar.RemoveErrorHandler(new ErrorHandler(OnError));
        if (m_error == null)
        {
            // The first child is selected and recorded as its own change before the node's content
            // and selection changes.
            INodeCollection collection = (object)m_node as INodeCollection;
            if (collection != null && collection.GetFirstNode() != null)
            {
                IPageReader firstNode = collection.GetFirstNode();
                firstNode.SetSelected(true);
                m_storage.ApplyChanges(new Change[] { new Change(firstNode, ChangeKind2.Selection) });
            }
            m_account.SetCredential(m_retryPolicy);
            m_node.SetSelected(true);
            m_storage.ApplyChanges(new Change[] { new Change(m_node, ChangeKind2.Content), new Change(m_node, ChangeKind2.Selection) });
        }
    }
}
