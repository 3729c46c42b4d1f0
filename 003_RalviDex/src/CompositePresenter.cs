/*
 * Presents an entity model in an editable-range window. The constructor hands the model's context
 * and session to two sub-binders, pairs the model's four toggle views and five editors with parts
 * of the view, and subscribes to model and view events. Model events push data into the view: the
 * mode becomes a work state, tags are included, aliases are excluded, and shutdown records are
 * merged in as items. View events call back into the model with names to open, delete or move.
 * OnApplying sets the first view state and title, and OnReverting takes the subscriptions off
 * again.
 */
using System;
using System.Collections.Generic;
using System.IO;

internal class CompositePresenter : WindowPresenterBase<IEntity, IEditableRange>, ICloseablePresenter<IEntity, IEditableRange>, IPairedSource<IEntity, IEditableRange>, IImportSqlModel
{
   public CompositePresenter(IEntity model, IEditableRange view, IBinder2 binder) : base(model, view, binder)
   {
      // Neither binder is kept in a field. The handlers each one registers hold references to it.
      new PanelBinder(this.Subject().Context(), view.Range());
      new ModelViewBinder3(this.Subject().Session(), view.Window());
      BindingExtensions.BindTo(this.Subject().PrimaryView(), this.Provider().Cursor());
      BindingExtensions.BindTo(this.Subject().SecondaryView(), this.Provider().Anchor());
      BindingExtensions.BindTo(this.Subject().TrashView(), this.Provider().Start());
      BindingExtensions.BindTo(this.Subject().ArchiveView(), this.Provider().Finish());
      BindingExtensions2.BindBoolEditor(this.Subject().Metadata(), this.Provider().Head());
      BindingExtensions2.BindBoolEditor(this.Subject().Properties(), this.Provider().Tail());
      BindingExtensions2.BindIntegerEditor(this.Subject().Options(), this.Provider().Begin());
      BindingExtensions2.BindIntegerEditor(this.Subject().Defaults(), this.Provider().End());
      BindingExtensions2.BindBoolEditor(this.Subject().Header(), this.Provider().Middle());
      this.Subject().AddChangedHandler(new ChangedHandler(this.OnChanged));
      this.Subject().AddSavedHandler(new SavedHandler(this.OnSaved));
      this.Subject().AddLoadedHandler(new EntityLoadedHandler(this.OnLoaded));
      this.Subject().AddShutdownHandler(new ShutdownHandler(this.OnShutdown));
      this.Provider().AddChangingHandler(new ChangingHandler(this.OnChanging));
      this.Provider().AddModifiedHandler(new ModifiedHandler(this.OnModified));
      this.Provider().AddInvalidatedHandler(new InvalidatedHandler(this.OnInvalidated));
   }

   private void OnInvalidated(string source, string target)
   {
      this.Subject().Move(source, target);
   }

   private void OnSaved()
   {
      this.Provider().Include(this.Subject().Tags());
   }

   /// <summary>
   /// Only const_4 replaces aliases with labels, and it does so before the new state is set on the
   /// view.
   /// </summary>
   private void OnChanged()
   {
      WorkState state = ToWorkState(this.Subject().Mode());
      if (state == WorkState.const_4)
         this.Provider().Replace(this.Subject().Aliases(), this.Subject().Labels());
      this.Provider().SetState(state);
   }

   /// <summary>
   /// The view's changing event opens the named item in the model, and the modified event below
   /// deletes it.
   /// </summary>
   private void OnChanging(string name)
   {
      this.Subject().Open(name);
   }

   private void OnModified(string name)
   {
      this.Subject().Delete(name);
   }

   /// <summary>
   ///  Сформировать представление для модели
   /// </summary>
   protected override void OnApplying()
   {
      this.Provider().SetState(ToWorkState(this.Subject().Mode()));
      this.Provider().Describe(this.Subject().Title());
   }

   /// <summary>
   ///  Omg resource leak, Auto dispose of subscribtion 
   /// </summary>
   protected override void OnReverting()
   {
      // Removal builds fresh delegates, which compare equal to the ones added in the constructor
      // because target and method match.
      this.Subject().RemoveChangedHandler(new ChangedHandler(this.OnChanged));
      this.Subject().RemoveSavedHandler(new SavedHandler(this.OnSaved));
      this.Subject().RemoveLoadedHandler(new EntityLoadedHandler(this.OnLoaded));
      this.Subject().RemoveShutdownHandler(new ShutdownHandler(this.OnShutdown));
      // Context and session are opened between detaching the model handlers and detaching the view
      // handlers.
      this.Subject().Context().Open();
      this.Subject().Session().Open();
      this.Provider().RemoveChangingHandler(new ChangingHandler(this.OnChanging));
      this.Provider().RemoveModifiedHandler(new ModifiedHandler(this.OnModified));
      this.Provider().RemoveInvalidatedHandler(new InvalidatedHandler(this.OnInvalidated));
   }

   private void OnLoaded()
   {
      this.Provider().Exclude(this.Subject().Aliases());
   }

   /// <summary>
   /// Builds the full list before returning, so the records are read once at call time. No records
   /// give an empty list.
   /// </summary>
   private IEnumerable<ItemInfo2> ToItems(IEnumerable<ExportRecord> records)
   {
      List<ItemInfo2> items = new List<ItemInfo2>();
      foreach (ExportRecord record in records)
         items.Add(ToItem(record));
      return items;
   }

   /// <summary>
   /// Flags are tested in a fixed order and the first true one wins. A record that is both enabled
   /// and locked becomes an expanded item from its title, and one with no flag set becomes a plain
   /// item.
   /// </summary>
   private static ItemInfo2 ToItem(ExportRecord record)
   {
      if (record.IsEnabled())
         return ItemInfo2.CreateExpanded(record.Title());
      if (record.IsLocked())
         return ItemInfo2.CreateRange(record.Name(), record.Length(), record.Index());
      if (record.IsDefault())
         return ItemInfo2.CreateWithType(record.Name(), record.Category());
      if (record.IsHidden())
         return ItemInfo2.CreateSelectable(record.Title());
      return ItemInfo2.Create(record.Title());
   }

   /// <summary>
   /// Each of the seven DisplayMode values maps to the WorkState with the same suffix; anything
   /// else throws.
   /// </summary>
   private static WorkState ToWorkState(DisplayMode modelPage)
   {
      switch (modelPage)
      {
         case DisplayMode.const_0:
            return WorkState.const_0;
         case DisplayMode.const_1:
            return WorkState.const_1;
         case DisplayMode.const_2:
            return WorkState.const_2;
         case DisplayMode.const_3:
            return WorkState.const_3;
         case DisplayMode.const_4:
            return WorkState.const_4;
         case DisplayMode.const_5:
            return WorkState.const_5;
         case DisplayMode.const_6:
            return WorkState.const_6;
         default:
            throw new ArgumentOutOfRangeException("modelPage");
      }
   }

   private void OnShutdown(IEnumerable<ExportRecord> records)
   {
      this.Provider().Merge(this.ToItems(records));
   }
}
