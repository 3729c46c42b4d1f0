/// <summary>
/// On each UpdateView, pushes the model's caption, note, code and hint into the view through
/// Relabel, Redescribe, Rename and Retag, in that order.
/// </summary>
internal class SummaryPresenter : PresenterBase<IDescribable, IRenameable>, IProvider<IDescribable, IRenameable>, INotFreewarePresenter
{
   public SummaryPresenter(IDescribable model, IRenameable view)
      : base(model, view)
   {
   }

   protected override void UpdateView()
   {
      Provider().Relabel(Subject().Caption());
      Provider().Redescribe(Subject().Note());
      Provider().Rename(Subject().Code());
      Provider().Retag(Subject().Hint());
   }
}
