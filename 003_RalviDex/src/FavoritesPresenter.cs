/// <summary>
/// Two-way binds a viewport model's text, flag and selection values to matching view editors, and
/// binds the viewport view. Canvas is handled by PropertyBinder.CopyProperties instead of a
/// ModelBinder or ControlBinder binding. On each model change, the locked, hidden and pinned states
/// are sent to the view in a single ApplyState call.
/// </summary>
internal class FavoritesPresenter : BasePresenter<IViewport2, INewTableForm>, IPairSource<IViewport2, INewTableForm>, IFavorites
{
	public FavoritesPresenter(IViewport2 model, INewTableForm view) : base(model, view)
	{
		ModelBinder.BindText(First.Lead(), Second.LeadEdit());
		ModelBinder.BindFlag(First.Trail(), Second.TrailCheck());
		ModelBinder.BindText(First.Lag(), Second.LagEdit());
		ModelBinder.BindText(First.Offset(), Second.OffsetEdit());
		ModelBinder.BindFlag(First.Scale(), Second.ScaleCheck());
		ModelBinder.BindFlag(First.Anchor2(), Second.AnchorCheck());
		ModelBinder.BindText(First.Pivot2(), Second.PivotEdit());
		ModelBinder.BindText(First.Stretch(), Second.StretchEdit());
		ModelBinder.BindSelection(First.Zoom(), Second.ZoomSelector());
		ModelBinder.BindSelection(First.Magnify(), Second.MagnifySelector());
		ControlBinder.BindView(First.Viewport(), Second.ViewportView());
		PropertyBinder.CopyProperties(First.Canvas(), Second.CanvasView());
	}

	protected override void OnModelChanged()
	{
		Second.ApplyState(First.IsLocked(), First.IsHidden(), First.IsPinned());
	}
}
