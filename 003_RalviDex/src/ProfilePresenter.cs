/*
 * On each UpdateView, copies the model's texts into the sectioned view. The caption selects a
 * section and names the header, and every other text names one section.
 */
using System.Linq;

internal class ProfilePresenter : PresenterBase<ILabelledControl, ISectionedView>, IProvider<ILabelledControl, ISectionedView>, IAboutModel
{
   public ProfilePresenter(ILabelledControl model, ISectionedView view) : base(model, view)
   {
   }

   protected override void UpdateView()
   {
      // Select runs before the header is named, using the same caption.
      Provider().Select(Subject().Caption());
      Provider().Header().SetName(Subject().Caption());
      Provider().Footer().SetName(Subject().Label());
      Provider().Body().SetName(Subject().Placeholder());
      Provider().Sidebar().SetName(Subject().Tooltip());
      Provider().Toolbar().SetName(Subject().Prefix());
      Provider().Menu().SetName(Subject().Suffix());
      Provider().Panel().SetName(Subject().Template());
      Provider().Overlay().SetName(Subject().Watermark());
   }
}
