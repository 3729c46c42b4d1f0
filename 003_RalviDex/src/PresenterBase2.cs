using System;

/// <summary>
///  Implemnetation default view representation for control
/// </summary>
/// <typeparam name="T">model type</typeparam>
/// <typeparam name="U">view type</typeparam>
public class PresenterBase2<T, U> : IPairedSource<T, U> where T : class where U : class
{
   /// <summary>
   /// Both arguments are required; they are stored once and are only readable afterwards.
   /// </summary>
   protected PresenterBase2(T model, U view)
   {
      if (model == null)
         throw new ArgumentNullException("model");
      if (view == null)
         throw new ArgumentNullException("view");
      this.SetSubject(model);
      this.SetProvider(view);
   }
   /// <summary>
   ///  Вернуть модель
   /// </summary>
   public T Subject()
   {
      return this.subject;
   }

   /// <summary>
   ///  Сменить модель
   /// </summary>
   private void SetSubject(T model)
   {
      this.subject = model;
   }

   /// <summary>
   ///  Вернуть представление
   /// </summary>
   public U Provider()
   {
      return this.provider;
   }

   /// <summary>
   ///  Сменить представление
   /// </summary>
   private void SetProvider(U view)
   {
      this.provider = view;
   }
   private T subject;
   private U provider;
}
