/*
 * Connects an item collection to a workspace controller. Workspace document events are forwarded
 * to collection calls: opened clears the node's selection, closed copies the nodes and saved adds
 * the command's range. Each notification the collection raises through its item-added registration
 * is replayed onto the workspace between an Open call and a Save call, and then the change's menu
 * is installed.
 */
using System;
using System.Collections.Generic;

public class CommandPresenter
{
    private readonly IItemCollection2 model;
    private readonly IWorkspaceController view;

    /// <summary>
    /// Both arguments are null-checked before any handler is registered, so a constructor that
    /// throws leaves no subscriptions on either object.
    /// </summary>
    public CommandPresenter(IItemCollection2 items, IWorkspaceController workspace)
    {
        if (items == null)
        {
            throw new ArgumentNullException("model");
        }
        if (workspace == null)
        {
            throw new ArgumentNullException("view");
        }
        model = items;
        model.AddItemAddedHandler(OnItemChanged);
        view = workspace;
        view.AddDocumentOpenedHandler(OnDocumentOpened);
        view.AddDocumentClosedHandler(OnDocumentClosed);
        view.AddDocumentSavedHandler(OnDocumentSaved);
    }

    private void OnDocumentOpened(ITreeNode node)
    {
        model.SetItemSelected(node, false);
    }

    private void OnDocumentClosed(ITreeNode[] nodes)
    {
        model.CopyItems(nodes);
    }

    private void OnDocumentSaved(MenuCommand command)
    {
        model.AddRange(command);
    }

    /// <summary>
    /// Open is called first and Save sits in the finally block, so Save runs after every change:
    /// normal, unknown, or one whose view call throws. Moved is the only case that needs two items,
    /// the current and the previous, which Swap exchanges.
    /// </summary>
    private void OnItemChanged(ItemChangeArgs args)
    {
        view.Open();
        try
        {
            switch (args.GetChangeType())
            {
                default:
                    // An unrecognized change type throws here, which skips InitMenu but still
                    // reaches Save.
                    throw new ArgumentOutOfRangeException();
                case ItemChangeType.Moved:
                    view.Swap(args.GetItem(), args.GetPreviousItem());
                    break;
                case ItemChangeType.Pinned:
                    view.Pin(args.GetItem());
                    break;
                case ItemChangeType.Locked:
                    view.Lock(args.GetItem());
                    break;
                case ItemChangeType.Unpinned:
                    view.Unpin(args.GetItem());
                    break;
                case ItemChangeType.Shown:
                    view.Show(args.GetItem());
                    break;
                case ItemChangeType.Unlocked:
                    view.Unlock(args.GetItem());
                    break;
                case ItemChangeType.Removed:
                    view.Close();
                    break;
                case ItemChangeType.Hidden:
                    // Hidden changes nothing in the view itself but still falls through to the
                    // menu refresh below.
                    break;
            }
            // Reached for every recognized change type, including Removed after the view has been
            // closed.
            view.InitMenu(args.GetMenu());
        }
        finally
        {
            view.Save();
        }
    }
}
