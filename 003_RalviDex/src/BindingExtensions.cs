/// <summary>
///  Простейшая реализация представления модели для элементов управления
/// </summary>
internal static class BindingExtensions
{
   /// <summary>
   /// Copies the source's current checked, selected and text state onto the target, then keeps the
   /// two in step through event handlers. Each call makes its own context, and the registered
   /// delegates keep that context alive.
   /// </summary>
   public static void BindTo(this IToggleControl control, IColumnView target)
   {
      BindingContext context = new BindingContext();
      context.target = target;
      context.source = control;
      context.target.SetEnabled(context.source.IsChecked());
      context.target.SetHidden(context.source.IsSelected());
      // An empty text leaves the target's name as it was at bind time, though later edits are
      // pushed even when empty.
      if (context.source.Text() != string.Empty)
         context.target.SetName(context.source.Text());
      context.source.AddSelectionChanged(new FirstFlagChangedHandler(context.PushEnabled));
      context.source.AddValidated(new SecondFlagChangedHandler(context.PushVisible));
      context.source.AddEdited(new TextChangedHandler(context.PushText));
      // Any change reported by the target calls Reset on the source.
      context.target.AddChangeHandler(new ValueChangedCallback(context.OnSourceUpdated));
   }

   private sealed class BindingContext
   {
      public IColumnView target;
      public IToggleControl source;

      internal void PushEnabled(bool value)
      {
         this.target.SetEnabled(value);
      }

      internal void PushVisible(bool value)
      {
         this.target.SetHidden(value);
      }

      internal void PushText(string value)
      {
         this.target.SetName(value);
      }

      internal void OnSourceUpdated(IColumnView sender)
      {
         this.source.Reset();
      }
   }
}
