using System;

// Top-level class
/// <summary>
/// Handles the interaction between the model and view.
/// </summary>
internal class MessagePresenter
{
    // Instance fields
    readonly IItemList model;
    readonly ILinkable view;

    /// <summary>
    /// Initializes a new instance of the <see cref="MessagePresenter"/> class that
    /// manages the interaction between the specified <paramref name="model"/> and
    /// <paramref name="view"/>.
    /// </summary>
    /// <param name="model">
    /// The model. Cannot be null.
    /// </param>
    /// <param name="view">
    /// The view. Cannot be null.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// <para>The <paramref name="model"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="view"/> parameter is null.</para>
    /// </exception>
    public MessagePresenter(IItemList model, ILinkable view)
    {
        if (model == null)
        {
            throw new ArgumentNullException("model");
        }
        if (view == null)
        {
            throw new ArgumentNullException("view");
        }
        this.model = model;

        // Set model event handlers
        this.model.AddAddedHandler(OnAdded);

        this.view = view;
        this.view.AddOpeningHandler(OnOpening);
        // Closed adds a range of items to the model, while Closing inserts an action context.
        this.view.AddClosedHandler(OnClosed);       
        this.view.AddClosingHandler(OnClosing);
    }

    void OnOpening(IItem item)
    {
        // Opening an item always unlocks it in the model.
        model.SetLocked(item, false);
    }

    void OnClosed(IItem[] items)
    {
        model.AddRange(items);
    }

    void OnClosing(ActionContext context)
    {
        model.Insert(context);
    }

    void OnAdded(Binding change)
    {
        // Refreshes first, and Rebuild in the finally block runs even if the switch throws.
        view.Refresh();
        try
        {
            switch (change.Mode)
            {
                default:
                    // An unknown mode throws before the snapshot is restored, though the view is
                    // still rebuilt.
                    throw new ArgumentOutOfRangeException();

                case ItemChangeType.Added:
                    view.Link(change.Target, change.Fallback);
                    break;

                case ItemChangeType.Removed:
                    view.Unlink(change.Target);
                    break;

                case ItemChangeType.Unlocked:
                    view.Unlock(change.Target);
                    break;

                case ItemChangeType.Locked:
                    view.Lock(change.Target);
                    break;

                case ItemChangeType.Selected:
                    view.SelectItem(change.Target);
                    break;

                case ItemChangeType.Hidden:
                    view.HideItem(change.Target);
                    break;

                case ItemChangeType.Cleared:
                    view.DeselectAll();
                    break;

                // Updated changes nothing in the view but still restores the snapshot.
                case ItemChangeType.Updated:
                    break;
            }
            // Reached only when a known mode was handled.
            view.RestoreSnapshot(change.Converter);
        }
        finally
        {
            view.Rebuild();
        }
    }
}
