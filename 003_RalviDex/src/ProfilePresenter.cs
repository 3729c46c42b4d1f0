using System.Linq;

/// <summary>
/// Pushes the model's texts into the sectioned view; all work happens in UpdateView, the
/// constructor only hands model and view to the base.
/// </summary>
internal class ProfilePresenter : PresenterBase<ILabelledControl, ISectionedView>, IProvider<ILabelledControl, ISectionedView>, IAboutModel
{
   public ProfilePresenter(ILabelledControl model, ISectionedView view) : base(model, view)
   {
   }

   protected override void UpdateView()
   {
      // Caption is used twice, once to select the matching section and once as the header text.
      Provider().Select(Subject().Caption());
      Provider().Header().imethod_2(Subject().Caption());
      Provider().Footer().imethod_2(Subject().Label());
      Provider().Body().imethod_2(Subject().Placeholder());
      Provider().Sidebar().imethod_2(Subject().Tooltip());
      Provider().Toolbar().imethod_2(Subject().Prefix());
      Provider().Menu().imethod_2(Subject().Suffix());
      Provider().Panel().imethod_2(Subject().Template());
      Provider().Overlay().imethod_2(Subject().Watermark());
   }
}
