/*
 * Builds the step-progress control: the DialogContext constructor wraps the two bottom buttons as
 * column adapters exposed by the getters and keeps the title's starting text color for resetting
 * step labels.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

sealed partial class StepProgressForm : ManagedUserControl, IPageBuilder2, IWidget
{
	IColumnView firstColumn;
	IColumnView secondColumn;
	readonly Color foreClr;
	
	/// <summary>
	/// With this constructor no adapters are created, so both getters return null.
	/// </summary>
	public StepProgressForm()
	{
		InitializeComponent();
	}

	public StepProgressForm(DialogContext _pvm)
	{
		InitializeComponent();

		SetFirstColumn(_pvm.CreateSimpleButtonAdapter(simpleButton1));
		SetSecondColumn(_pvm.CreateSimpleButtonAdapter(simpleButton3));
		// Captured after InitializeComponent so ReportError can restore this color before
		// highlighting a success step.
		foreClr = lblTitle.Appearance.ForeColor;
	}

	public IColumnView GetFirstColumn()
	{
		return firstColumn;
	}

	void SetFirstColumn(IColumnView _column)
	{
		firstColumn = _column;
	}

	public IColumnView GetSecondColumn()
	{
		return secondColumn;
	}

	void SetSecondColumn(IColumnView _column)
	{
		secondColumn = _column;
	}
}
