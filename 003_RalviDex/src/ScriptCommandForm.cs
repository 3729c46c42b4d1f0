using System.Windows.Forms;

public class ScriptCommandForm : ShowCommandForm
{
	public ScriptCommandForm(IControlBinder viewControlFactory, Form owner) : base(viewControlFactory, owner)
	{
	}

	/// <summary>
	/// Supplies the editor that Locate in the base form requires.
	/// </summary>
	protected override ScriptEditorControlBase CreateEditorControl()
	{
		return new ScriptEditorControl();
	}
}
