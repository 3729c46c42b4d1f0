/*
 * When it pushes to the view, binds the row source's editor state to the dialog's session and its
 * rows to the dialog's options, then sets the dialog's database from the product name.
 */
namespace RalviDex
{
	internal sealed class ReportPresenter : BindingBase<IRowSource, IDialogView>, IReportPresenter, IHandlePair<IRowSource, IDialogView>
	{
		public ReportPresenter(IRowSource source, IDialogView view)
			: base(source, view)
		{
		}

		protected override void PushToView()
		{
			BindingExtensions22.BindOptions(GetFirst().GetEditorState(), GetSecond().GetSession());
			BindingExtensions3.BindEditor(GetFirst().GetRowSourceRows(), GetSecond().GetOptions());
			GetSecond().SetDatabase(GetFirst().GetProductName());
		}
	}
}
