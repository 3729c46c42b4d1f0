/// <summary>
/// On each UpdateView, binds the model's container to the view's scope and its layout to the
/// origin, then filters the view by the model's alias.
/// </summary>
internal class StatusPresenter : PresenterBase<ILayoutItem, IFilterable>, IProvider<ILayoutItem, IFilterable>, ILicenseKeyModel
{
   public StatusPresenter(ILayoutItem model, IFilterable view) : base(model, view)
   {
   }

   protected override void UpdateView()
   {
      BindingExtensions.BindTo(this.Subject().Container(), this.Provider().Scope());
      BindingExtensions2.BindTextEditor(this.Subject().Layout(), this.Provider().Origin());
      this.Provider().Filter(this.Subject().Alias());
   }
}
