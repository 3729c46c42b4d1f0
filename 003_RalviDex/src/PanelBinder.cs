/*
 * Binds a SQL database model's schema, query and statement flags, builder, mapper, options and
 * parser to parts of an expandable view. It supplies table names when the view expands and view
 * names when it collapses. Both lists come straight from the model each time they are requested.
 * The first connected-state event from the model removes all three handlers.
 */
using System;
using System.Collections.Generic;

internal class PanelBinder : IDetailsPresenter
{
   public PanelBinder(ISqlDatabase model, IExpandable view)
   {
      if (model == null)
         throw new ArgumentNullException("model");
      if (view == null)
         throw new ArgumentNullException("view");
      this.model = model;
      this.view = view;
      BindingExtensions2.BindTextEditor(this.model.Schema(), this.view.Title());
      BindingExtensions2.BindBoolEditor(this.model.Query(), this.view.Primary());
      BindingExtensions2.BindBoolEditor(this.model.Statement(), this.view.Secondary());
      BindingExtensions2.BindTextEditor(this.model.Builder(), this.view.Before());
      BindingExtensions2.BindTextEditor(this.model.Mapper(), this.view.After());
      BindingExtensions2.BindIntegerEditor(this.model.Options(), this.view.ExtentRange());
      BindingExtensions2.BindTextEditor(this.model.Parser(), this.view.Summary());
      this.model.AddConnectedState(new SqlSettingsChangedHandler(this.OnSettingsChanged));
      // Expanding asks for tables and collapsing asks for views. The out parameter matches the
      // handler delegate's shape.
      this.view.AddExpandedHandler(new ExpandedHandler(this.RetrieveTables));
      this.view.AddCollapsedHandler(new CollapsedHandler(this.RetrieveViews));
   }
   /// <summary>
   ///  Omg resource leak, Auto dispose of subscribtion 
   /// </summary>
   private void OnSettingsChanged()
   {
      // Fresh delegates with the same target and method compare equal to the ones added, so these
      // calls remove them.
      this.model.RemoveConnectedState(new SqlSettingsChangedHandler(this.OnSettingsChanged));
      this.view.RemoveExpandedHandler(new ExpandedHandler(this.RetrieveTables));
      this.view.RemoveCollapsedHandler(new CollapsedHandler(this.RetrieveViews));
   }
   private void RetrieveViews(out IEnumerable<string> views)
   {
      views = this.model.ListViews();
   }
   private void RetrieveTables(out IEnumerable<string> tables)
   {
      tables = this.model.ListTables();
   }
   private readonly ISqlDatabase model;
   private readonly IExpandable view;
}
