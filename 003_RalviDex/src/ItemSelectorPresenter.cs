/// <summary>
/// Binds filter and sort text, brush and pen integers and a font flag to view editors, and on each
/// model change passes the model's columns to the view.
/// </summary>
internal class ItemSelectorPresenter : BasePresenter<IColumnStyle, IDialogView>, IPairSource<IColumnStyle, IDialogView>, IItemSelector
{
	public ItemSelectorPresenter(IColumnStyle model, IDialogView view) : base(model, view)
	{
		ModelBinder.BindText(First.Filter(), Second.FilterEdit());
		ModelBinder.BindText(First.Sort(), Second.SortEdit());
		ModelBinder.BindInteger(First.Brush(), Second.BrushEdit());
		ModelBinder.BindFlag(First.Font(), Second.FontCheck());
		ModelBinder.BindInteger(First.Pen(), Second.PenEdit());
	}

	protected override void OnModelChanged()
	{
		Second.SetColumns(First.Columns());
	}
}
