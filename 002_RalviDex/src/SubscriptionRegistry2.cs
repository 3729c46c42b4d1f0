/*
 * Opens or reuses document views for entries and records which view belongs to which entry.
 * Subscribe resolves a new view from the registry when reuse is off or no recorded view matches.
 * It then binds the view, records the pair and hooks Unsubscribe through AddValidation.
 * Unsubscribe later drops that hook and the record. Every path ends by giving the view to the
 * listener as its parent node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

internal sealed class SubscriptionRegistry2 : IExportService
{
    private readonly IConverterRegistry owner;
    private readonly IDocumentTree listener;

    public SubscriptionRegistry2(IConverterRegistry owner, IDocumentTree listener)
    {
        this.owner = owner ?? throw new ArgumentNullException(nameof(owner));
        this.listener = listener ?? throw new ArgumentNullException(nameof(listener));
    }

    /// <summary>
    /// With reuse on, a query page already open on the entry is brought forward; a non-empty text
    /// is put into the page.
    /// </summary>
    public void Subscribe(IDocumentEntry entry, bool includeAll, string path)
    {
        IDocumentView view = includeAll ? subscriptions.Where(item => item.Target == entry).Select(item => item.Handler).FirstOrDefault() : null;
        if (view == null)
        {
            view = owner.Resolve<IDocumentView>();
            view.Bind(entry);
            subscriptions.Add(new Subscription(view, entry));
            view.AddValidation(new ViewHandler(Unsubscribe));
        }
        // Only a path other than string.Empty is inserted; a null path also differs from
        // string.Empty and is passed on to InsertText.
        if (path != string.Empty)
        {
            view.InsertText(path);
        }
        listener.SetParentNode(view);
    }

    /// <summary>
    /// Static, so these records are shared by every instance of this class, and reuse in Subscribe
    /// can find views opened through another instance.
    /// </summary>
    private static readonly List<Subscription> subscriptions = new List<Subscription>();

    private void Unsubscribe(IDataNode node)
    {
        node.RemoveValidation(new ViewHandler(Unsubscribe));

        var subscription = subscriptions.Where(item => item.Handler == node).FirstOrDefault();
        subscriptions.Remove(subscription);
    }

    private sealed class Subscription
    {
        internal readonly IDocumentView Handler;
        internal readonly IDocumentEntry Target;

        internal Subscription(IDocumentView menus, IDocumentEntry ctrl)
        {
            this.Handler = menus ?? throw new ArgumentNullException(nameof(menus));
            this.Target = ctrl ?? throw new ArgumentNullException(nameof(ctrl));
        }
    }

}
