using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

// Top-level class
/// <summary>
/// Represents a presenter that handles a <see cref="IItemCollection"/> model,
/// a <see cref="IBindable"/> view and a <see cref="IBinder2"/>
/// main presenter.
/// </summary>
internal class WindowListPresenter : WindowPresenterBase<IItemCollection, IBindable>,
    ICloseablePresenter<IItemCollection, IBindable>, IPairedSource<IItemCollection, IBindable>,
    IWindowListPresenter
{
    // Instance fields
    readonly Dictionary<WindowEntry, StartPageItem> itemsByEntry;

    /// <summary>Initializes a new instance of the <see cref="WindowListPresenter"/> class.</summary>
    /// <exception cref="ArgumentNullException">
    /// <para>The <paramref name="model"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="view"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="mainPresenter"/> parameter is null.</para>
    /// </exception>
    public WindowListPresenter(
        IItemCollection model, IBindable view,
        IBinder2 mainPresenter)
        : base(model, view, mainPresenter)
    {
        // Set model event handlers
        Subject().AddUpdatedHandler(OnContentChanged);
        // A removal reloads the whole list, while an update only sets the name again.
        Subject().AddRemovedHandler(OnLayoutChanged);

        // Set view event handlers
        BindingExtensions.BindTo(
            Subject().Primary(), Provider().GetRowCheck());
        BindingExtensions.BindTo(
            Subject().Secondary(), Provider().GetRowIcon());
        BindingExtensions.BindTo(
            Subject().Pending(), Provider().GetRowLink());
        BindingExtensions.BindTo(
            Subject().Archive(), Provider().GetRowStatus());
        BindingExtensions.BindTo(
            Subject().Backup(), Provider().GetRowMenu());
        // Label bindings only flow one way, so theme, style and format are shown and never written
        // back from these fields.
        BindingExtensions2.BindLabelEditor(
            Subject().Theme(), Provider().GetRowHeader());
        BindingExtensions2.BindLabelEditor(
            Subject().Style(), Provider().GetRowFooter());
        BindingExtensions2.BindLabelEditor(
            Subject().Format(), Provider().GetRowSelector());
        Provider().AddRowClickedHandler(OnEntryResolved);
        // Puts the name into the view straight away instead of waiting for the first update event.
        Provider().SetRowKey(Subject().Name());

        // The lookup starts empty and is filled only by LoadItems, when the presenter is applied.
        itemsByEntry = new Dictionary<WindowEntry, StartPageItem>();
    }

    protected override void OnApplying()
    {
        LoadItems();
    }

    /// <summary>
    /// Removes the same handlers added in the constructor; the label and field bindings are not
    /// removed here.
    /// </summary>
    protected override void OnReverting()
    {
        // Remove model event handlers
        Subject().RemoveUpdatedHandler(OnContentChanged);
        Subject().RemoveRemovedHandler(OnLayoutChanged);

        // Remove view event handlers
        Provider().RemoveRowClickedHandler(OnEntryResolved);
    }

    void OnContentChanged()
    {
        Provider().SetRowKey(Subject().Name());
    }

    void OnLayoutChanged()
    {
        LoadItems();
    }

    void LoadItems()
    {
        // Rebuilt from scratch on every load, so entries from an earlier list can no longer be
        // resolved.
        itemsByEntry.Clear();
        var eventsListBoxItems = new List<WindowEntry>();
        foreach (var eventInfo in Subject().GetItems())
        {
            var item = new WindowEntry(
                eventInfo.Title, eventInfo.Description, eventInfo.WindowType, eventInfo.Color, false);
            eventsListBoxItems.Add(item);
            // Entries are keyed by reference because WindowEntry does not override equality, so
            // only the exact objects passed to Bind can be found.
            itemsByEntry.Add(item, eventInfo);
        }
        Provider().SetRowValues(eventsListBoxItems);
    }

    void OnEntryResolved(WindowEntry entry)
    {
        // Throws KeyNotFoundException if the entry came from a load that has since been replaced.
        var eventInfo = itemsByEntry[entry];
        Subject().AddItem(eventInfo);
    }
}
