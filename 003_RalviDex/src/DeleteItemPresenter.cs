using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Drop-functions dialog model: Show opens it for the chosen functions, Execute drops each one.
/// </summary>
internal class DeleteItemPresenter : CommandBase, IConfigModeModel, IRequestPipeline
{
	private readonly IWorkspace workareaModel;

	private readonly IErrorLogger errorDialog;

	private List<IEntityBinding> functions = new List<IEntityBinding>();

	public DeleteItemPresenter(IWorkspace workareaModel, IErrorLogger errorDialog)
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
	}

	/// <summary>
	/// Copies the sequence, so later changes to it do not change what gets dropped.
	/// </summary>
	public void Show(IEnumerable<IEntityBinding> functions)
	{
		this.functions = new List<IEntityBinding>(functions);
		Refresh2();
	}

	public IEnumerable<string> ModeText
	{
		get { return this.functions.Select(f => f.Title); }
	}

	/// <summary>
	/// A failed drop is logged and the remaining functions are still dropped.
	/// </summary>
	public override void Execute()
	{
		foreach (IEntityBinding function in this.functions)
		{
			try
			{
				this.workareaModel.RemoveFunction(function);
			}
			catch (Exception ex)
			{
				this.errorDialog.LogException(ex);
			}
		}
		Refreshed();
	}
}
