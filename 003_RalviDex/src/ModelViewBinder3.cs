/*
 * Binds a MySQL database model's schema, filter, mapper, parser, options and settings to editors
 * in a movable view, and answers the view's moved request with the model's table list. The first
 * connected event from the model detaches both handlers. After that, the view no longer gets
 * tables from this binder.
 */
using System;
using System.Collections.Generic;

internal class ModelViewBinder3 : IListPresenter
{
   public ModelViewBinder3(IMySqlDatabase model, IMovable view)
   {
      if (model == null)
         throw new ArgumentNullException("model");
      if (view == null)
         throw new ArgumentNullException("view");
      // Fields are set before binding because the handlers added below read them.
      this.model = model;
      this.view = view;
      BindingExtensions2.BindTextEditor(this.model.Schema(), this.view.Caption());
      BindingExtensions2.BindIntegerEditor(this.model.Options(), this.view.Bounds());
      BindingExtensions2.BindTextEditor(this.model.Filter(), this.view.StartNode());
      BindingExtensions2.BindTextEditor(this.model.Mapper(), this.view.EndNode());
      BindingExtensions2.BindIntegerEditor(this.model.Settings(), this.view.Extent());
      BindingExtensions2.BindTextEditor(this.model.Parser(), this.view.Label());
      // Removal in OnSettingsChanged matches these by target and method.
      this.model.AddConnected(new MySqlSettingsChangedHandler(this.OnSettingsChanged));
      this.view.AddMovedHandler(new DatabaseListHandler(this.RetrieveTables));
   }
   /// <summary>
   ///  Omg resource leak, Auto dispose of subscribtion 
   /// </summary>
   private void OnSettingsChanged()
   {
      this.model.RemoveConnected(new MySqlSettingsChangedHandler(this.OnSettingsChanged));
      this.view.RemoveMovedHandler(new DatabaseListHandler(this.RetrieveTables));
   }
   /// <summary>
   /// Out parameter shape follows the DatabaseListHandler delegate; the result is whatever
   /// ListTables returns, passed on unchanged.
   /// </summary>
   private void RetrieveTables(out IEnumerable<string> tables)
   {
      tables = this.model.ListTables();
   }
   private readonly IMySqlDatabase model;
   private readonly IMovable view;
}
