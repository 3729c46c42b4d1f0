using System;
using System.Drawing;

/// <summary>
/// Function editor model. SetDatabase opens it for a new function, SetFunction for an existing one;
/// the apply command saves the name and code (adding the function the first time, updating it
/// afterwards) and the cancel command closes the editor.
/// </summary>
internal class FunctionEditorPresenter : ViewModelBase, IFunctionEditorPresenter, IStyledControl
{
	private readonly IWorkspace workareaModel;

	private readonly IErrorLogger errorDialog;

	private readonly IToggleControl applyCommand;

	private readonly IToggleControl cancelCommand;

	private readonly StringValue functionName = new StringValue();

	private readonly StringValue functionCode = new StringValue();

	private IMongoRepository database;

	private IEntityBinding binding;

	private EntityBindingHandler saved;

	public FunctionEditorPresenter(IWorkspace workareaModel, IErrorLogger errorDialog)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (errorDialog == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		this.workareaModel = workareaModel;
		this.errorDialog = errorDialog;
		this.applyCommand = new ChangeNotifier(this.Apply);
		this.cancelCommand = new ChangeNotifier(this.Cancel);
	}

	public IToggleControl ConnectCommand
	{
		get { return this.applyCommand; }
	}

	public IToggleControl CancelCommand
	{
		get { return this.cancelCommand; }
	}

	public StringValue ServerName
	{
		get { return this.functionName; }
	}

	public StringValue ConnectionString
	{
		get { return this.functionCode; }
	}

	public void SetDatabase(IMongoRepository database)
	{
		if (database == null)
		{
			throw new ArgumentNullException("database");
		}
		this.database = database;
		this.binding = null;
		this.functionName.SetCurrent(string.Empty);
		this.functionCode.SetCurrent("function () {\r\n}");
		this.SetName(database.Title + ".New function");
		this.RaiseCompleted();
	}

	public void SetFunction(IEntityBinding function)
	{
		if (function == null)
		{
			throw new ArgumentNullException("function");
		}
		this.binding = function;
		this.database = function.GetDatabase;
		this.functionName.SetCurrent(function.Target.GetName());
		this.functionCode.SetCurrent(function.Target.GetCode());
		this.SetName(this.database.Title + "." + function.Target.GetName());
		this.RaiseCompleted();
	}

	public void AddSaved(EntityBindingHandler handler)
	{
		this.saved += handler;
	}

	public void RemoveSaved(EntityBindingHandler handler)
	{
		this.saved -= handler;
	}

	public override Color? HighlightColor()
	{
		IServer server = this.database == null ? null : this.database.Server;
		return server == null || server.Properties == null ? null : server.Properties.TagColor;
	}

	public override IPaintHandler Host()
	{
		return this.database;
	}

	protected override bool CanExecute()
	{
		return true;
	}

	protected override void Finish()
	{
	}

	/// <summary>
	/// A failed save is shown and the editor stays open with its text.
	/// </summary>
	private void Apply()
	{
		string name = this.functionName.Current().Trim();
		if (name == string.Empty)
		{
			this.errorDialog.LogMessage("The function name is empty.");
			return;
		}
		try
		{
			ServerFunction function = new ServerFunction(name);
			function.SetCode(this.functionCode.Current());
			if (this.binding == null)
			{
				this.binding = this.workareaModel.AddFunction(this.database, function);
				EntityBindingHandler handler = this.saved;
				if (handler != null)
				{
					handler(this.binding);
				}
			}
			else
			{
				this.workareaModel.UpdateFunction(this.binding, function);
			}
			this.SetName(this.database.Title + "." + name);
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	private void Cancel()
	{
		this.Execute();
	}
}
