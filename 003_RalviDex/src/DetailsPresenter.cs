/// <summary>
/// Keeps a port editor and the model's connection details in step. Each port edit is written to the
/// model, and then the host, the port and the OK button's enabled state (from IsConnected) are read
/// back into the view. A model change runs the same refresh.
/// </summary>
internal class DetailsPresenter : BasePresenter<IConnectable, IDuplicateTableDialog>, IPairSource<IConnectable, IDuplicateTableDialog>, IDetailsService
{
	public DetailsPresenter(IConnectable model, IDuplicateTableDialog view) : base(model, view)
	{
		Second.PortEditor().ValueChanged += new ValueChangedHandler6<string>(OnPortChanged);
	}

	protected override void OnModelChanged()
	{
		RefreshView();
	}

	private void ApplyPort()
	{
		First.SetPort(Second.PortEditor().Value);
		RefreshView();
	}

	private void RefreshView()
	{
		Second.SetHost(First.GetHost());
		Second.PortEditor().Value = First.GetPort();
		Second.GetOkButtonBinding().Enabled = First.IsConnected();
	}

	private void OnPortChanged(IValueHolder<string> holder)
	{
		ApplyPort();
	}
}
