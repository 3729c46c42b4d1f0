/// <summary>
///  Простейшая реализация представления модели для элементов управления
/// </summary>
internal static class BindingExtensions
{
   /// <summary>
   /// Copies the checked and selected flags at once, then keeps the target in step with later flag
   /// and text changes.
   /// </summary>
   public static void BindTo(this IToggleControl control, IActivatable target)
   {
      BindingContext context = new BindingContext();
      context.target = target;
      context.source = control;
      context.target.imethod_4(context.source.IsChecked());
      context.target.imethod_6(context.source.IsSelected());
      // An empty text is not copied at first, so the target keeps its own text until the source
      // edits it.
      if (context.source.Text() != string.Empty)
         context.target.imethod_2(context.source.Text());
      context.source.AddSelectionChanged(new FirstFlagChangedHandler(context.PushEnabled));
      context.source.AddValidated(new SecondFlagChangedHandler(context.PushVisible));
      context.source.AddEdited(new TextChangedHandler(context.PushText));
      // When the target deactivates, the source is reset; only the context holds both ends, so it
      // lives while the handlers are subscribed.
      context.target.AddDeactivatedHandler(new CommandHandler(context.OnSourceUpdated));
   }

   /// <summary>
   /// Holds both ends so that the handlers can be instance methods without capturing locals.
   /// </summary>
   private sealed class BindingContext
   {
      public IActivatable target;
      public IToggleControl source;

      internal void PushEnabled(bool value)
      {
         this.target.imethod_4(value);
      }

      internal void PushVisible(bool value)
      {
         this.target.imethod_6(value);
      }

      internal void PushText(string value)
      {
         this.target.imethod_2(value);
      }

      internal void OnSourceUpdated(IActivatable sender)
      {
         this.source.Reset();
      }
   }
}
