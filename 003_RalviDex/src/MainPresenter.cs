/*
 * Connects a grid-control model to a view controller. The constructor pairs model parts with view
 * panels and ranges through BindTo, BindTextEditor and BindBoolEditor, fills many ranges with the
 * model's keys, values, options or tabs, and subscribes to events on both sides. Model events
 * drive the view: edit selects, commit changes the selection, hover shows text, click toggles and
 * selecting searches. View events drive the model: sorting filters it, searching sorts it, and
 * selection or tertiary-panel changes copy the view's sort mode back. OnSorted handles lifecycle
 * events, including a refresh on Opened and detaching on Closed.
 */
using System;
using System.Linq;

/// <summary>
/// Implementaion default view for command shell
/// </summary>
internal class MainPresenter : PresenterBase2<IGridControl, IViewController>, IPairedSource<IGridControl, IViewController>, IDocumentService
{
   public MainPresenter(IGridControl model, IViewController view) : base(model, view)
   {
      if (model == null)
         throw new ArgumentNullException("model");
      if (view == null)
         throw new ArgumentNullException("view");
      // Sorted, Clicked and Hovered are removed again on the Closed event in OnSorted; the other
      // subscriptions made here are never removed.
      this.Subject().AddSorted(new EventKindHandler(this.OnSorted));
      this.Subject().AddClicked(new AttributeHandler(this.OnClicked));
      this.Subject().AddHovered(new DeletingHandler(this.OnHovered));
      // Each BindTo links a toggle control on the model to a column view, so later changes to that
      // view also reset the control.
      BindingExtensions.BindTo(this.Subject().Header(), this.Provider().PrimaryPanel());
      BindingExtensions.BindTo(this.Subject().Footer(), this.Provider().SecondaryPanel());
      BindingExtensions.BindTo(this.Subject().Row(), this.Provider().QuaternaryPanel());
      BindingExtensions.BindTo(this.Subject().Column(), this.Provider().TertiaryPanel());
      // The range editors get item lists right after binding: Keys for Middle, Inner, Footer and
      // Tooltip, and Values for Bottom, Outer, Banner and Hint.
      BindingExtensions2.BindTextEditor(this.Subject().Editor(), this.Provider().Summary());
      BindingExtensions2.BindBoolEditor(this.Subject().Renderer(), this.Provider().Detail());
      BindingExtensions2.BindBoolEditor(this.Subject().Formatter(), this.Provider().Extra());
      BindingExtensions2.BindTextEditor(this.Subject().Binder(), this.Provider().TopRange());
      BindingExtensions2.BindTextEditor(this.Subject().Validator(), this.Provider().MiddleRange());
      this.Provider().MiddleRange().SetItems(this.Subject().Keys());
      BindingExtensions2.BindTextEditor(this.Subject().Converter(), this.Provider().BottomRange());
      this.Provider().BottomRange().SetItems(this.Subject().Values());
      BindingExtensions2.BindBoolEditor(this.Subject().Sorter(), this.Provider().LeftPanel());
      BindingExtensions2.BindTextEditor(this.Subject().Grouper(), this.Provider().CenterRange());
      BindingExtensions2.BindTextEditor(this.Subject().Aggregator(), this.Provider().InnerRange());
      this.Provider().InnerRange().SetItems(this.Subject().Keys());
      BindingExtensions2.BindTextEditor(this.Subject().Summarizer(), this.Provider().OuterRange());
      this.Provider().OuterRange().SetItems(this.Subject().Values());
      BindingExtensions2.BindBoolEditor(this.Subject().Template(), this.Provider().NorthPanel());
      BindingExtensions2.BindBoolEditor(this.Subject().Style(), this.Provider().SouthPanel());
      BindingExtensions2.BindTextEditor(this.Subject().Tooltip(), this.Provider().EastRange());
      BindingExtensions2.BindTextEditor(this.Subject().Menu(), this.Provider().WestRange());
      // WestRange and CornerRange get their lists here and again in RefreshView, so they stay
      // current after a Opened refresh.
      this.Provider().WestRange().SetItems(this.Subject().Options());
      BindingExtensions2.BindTextEditor(this.Subject().Toolbar(), this.Provider().CornerRange());
      this.Provider().CornerRange().SetItems(this.Subject().Tabs());
      BindingExtensions2.BindBoolEditor(this.Subject().Panel(), this.Provider().HeaderPanel());
      BindingExtensions2.BindTextEditor(this.Subject().Legend(), this.Provider().FooterRange());
      this.Provider().FooterRange().SetItems(this.Subject().Keys());
      BindingExtensions2.BindTextEditor(this.Subject().Axis(), this.Provider().BannerRange());
      this.Provider().BannerRange().SetItems(this.Subject().Values());
      BindingExtensions2.BindBoolEditor(this.Subject().Grid(), this.Provider().CaptionPanel());
      BindingExtensions2.BindBoolEditor(this.Subject().Chart(), this.Provider().SubtitlePanel());
      BindingExtensions2.BindBoolEditor(this.Subject().Pager(), this.Provider().LabelPanel());
      BindingExtensions2.BindBoolEditor(this.Subject().Scroller(), this.Provider().BadgePanel());
      BindingExtensions2.BindTextEditor(this.Subject().Anchor(), this.Provider().Tooltip());
      this.Provider().Tooltip().SetItems(this.Subject().Keys());
      BindingExtensions2.BindTextEditor(this.Subject().Placeholder(), this.Provider().Hint());
      this.Provider().Hint().SetItems(this.Subject().Values());
      BindingExtensions2.BindTextEditor(this.Subject().Button(), this.Provider().Source());
      BindingExtensions.BindTo(this.Subject().Checkbox(), this.Provider().Target());
      this.Subject().AddSelecting(new FieldAddedHandler(this.OnSelecting));
      this.Provider().AddSortingHandler(new SortingHandler(this.OnSorting));
      this.Provider().AddSearchingHandler(new SearchingHandler(this.OnSearching));
      this.Subject().AddEdit(new ActionHandler3(this.OnEdit));
      this.Subject().AddCommitted(new ActionHandler3(this.OnCommitted));
      this.Provider().AddSelectionHandler(new SelectionHandler2(this.OnSelectionChanged));
      this.Provider().Summary().AddCommittedHandler(new SummaryCommittedHandler(this.OnSummaryCommitted));
      // TertiaryPanel was also bound through BindTo above, so one change to it both resets the
      // Column control and copies the sort mode into the model.
      this.Provider().TertiaryPanel().AddChangeHandler(new ValueChangedCallback(this.OnTertiaryDeactivated));
   }

   private void OnEdit()
   {
      this.Provider().Select();
   }

   /// <summary>
   /// The view is first fully deselected, then the model's suggestions are selected and its hints
   /// deselected, in that order.
   /// </summary>
   private void OnCommitted()
   {
      this.Provider().Deselect();
      this.Provider().SelectItems(this.Subject().Suggestions());
      this.Provider().DeselectItems(this.Subject().Hints());
   }

   /// <summary>
   /// Only const_0 is accepted, and in that case the view's sort becomes the model's mode. Any
   /// other event kind throws.
   /// </summary>
   private void OnSelectionChanged(Enum63 eventType)
   {
      if (eventType != Enum63.const_0)
         throw new ArgumentOutOfRangeException("eventType");
      this.Subject().SetMode(this.Provider().Sort());
   }

   /// <summary>
   /// Opened refreshes and resets the view, LayoutChanged and Refreshed copy the alignment, Closed
   /// detaches the handlers and undoes, Saved does nothing. Unknown values throw.
   /// </summary>
   private void OnSorted(EventKind2 eventType)
   {
      switch (eventType)
      {
         case EventKind2.Opened:
            // The view is refreshed from the model before Reset is called on it.
            this.RefreshView();
            this.Provider().Reset();
            return;
         case EventKind2.LayoutChanged:
            this.Provider().SetMode(this.Subject().Alignment());
            return;
         case EventKind2.Closed:
            // The fresh delegates compare equal to those added in the constructor, since target
            // and method match, so the matching subscriptions are removed before Undo runs.
            this.Subject().RemoveSorted(new EventKindHandler(this.OnSorted));
            this.Subject().RemoveClicked(new AttributeHandler(this.OnClicked));
            this.Subject().RemoveHovered(new DeletingHandler(this.OnHovered));
            this.Provider().RemoveSelectionHandler(new SelectionHandler2(this.OnSelectionChanged));
            this.Provider().Undo();
            return;
         case EventKind2.Refreshed:
            this.Provider().SetMode(this.Subject().Alignment());
            return;
         case EventKind2.Saved:
            return;
         default:
            throw new ArgumentOutOfRangeException("eventType");
      }
   }

   private void OnHovered(string text)
   {
      this.Provider().Show(text);
   }

   private void OnClicked(string text, bool state)
   {
      this.Provider().Toggle(text, state);
   }

   /// <summary>
   /// TopRange, CenterRange and EastRange receive Choices only here, so they have no items from
   /// this class until the first Opened event.
   /// </summary>
   private void RefreshView()
   {
      this.Provider().SetVisible(this.Subject().IsVisible());
      this.Provider().SetSort(this.Subject().Mode());
      this.Provider().SetMode(this.Subject().Alignment());
      this.Provider().CenterRange().SetItems(this.Subject().Choices());
      this.Provider().TopRange().SetItems(this.Subject().Choices());
      this.Provider().WestRange().SetItems(this.Subject().Options());
      this.Provider().CornerRange().SetItems(this.Subject().Tabs());
      this.Provider().EastRange().SetItems(this.Subject().Choices());
   }

   /// <summary>
   /// Same step as OnSelectionChanged with const_0. It runs when the tertiary panel reports a
   /// change.
   /// </summary>
   private void ApplySortMode()
   {
      this.Subject().SetMode(this.Provider().Sort());
   }

   /// <summary>
   /// The view's sorting event filters the model, while its searching event below sorts it.
   /// </summary>
   private void OnSorting(string text)
   {
      this.Subject().Filter(text);
   }

   private void OnSearching(string text)
   {
      this.Subject().Sort(text);
   }

   /// <summary>
   /// Selecting on the model starts a search in the view with the same text.
   /// </summary>
   private void OnSelecting(string text)
   {
      this.Provider().Search(text);
   }

   /// <summary>
   /// The sender and value are ignored, and any commit of the summary clears the model.
   /// </summary>
   private void OnSummaryCommitted(ICommittable sender, int value)
   {
      this.Subject().Clear();
   }

   private void OnTertiaryDeactivated(IColumnView sender)
   {
      this.ApplySortMode();
   }
}
