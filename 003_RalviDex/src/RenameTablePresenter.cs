using System;

/// <summary>
/// Rename-collection dialog model: Attach opens it for a collection, Execute renames it, dropping
/// an existing target first when asked to.
/// </summary>
internal class RenameTablePresenter : CommandBase, IWidget2, IRequestPipeline
{
	private readonly IWorkspace workareaModel;

	private readonly IErrorLogger errorDialog;

	private readonly StringValue newName = new StringValue();

	private readonly BooleanValue dropTarget = new BooleanValue();

	private IMongoStore store;

	public RenameTablePresenter(IWorkspace workareaModel, IErrorLogger errorDialog)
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
	/// The new name starts as the current name and the drop option starts cleared.
	/// </summary>
	public void Attach(IMongoStore store)
	{
		if (store == null)
		{
			throw new ArgumentNullException("store");
		}
		this.store = store;
		this.newName.SetCurrent(store.Title);
		this.dropTarget.SetCurrent(false);
		Refresh2();
	}

	public string Label
	{
		get { return this.store.Title; }
	}

	public StringValue Brush
	{
		get { return this.newName; }
	}

	public BooleanValue Size
	{
		get { return this.dropTarget; }
	}


	/// <summary>
	/// The dialog closes only when the rename succeeds; a failure is shown and the dialog stays.
	/// </summary>
	public override void Execute()
	{
		if (this.newName.IsEmpty() || this.newName.Current().Trim() == this.store.Title)
		{
			this.errorDialog.LogMessage("Enter a new name for the collection.");
			return;
		}
		try
		{
			this.workareaModel.RenameCollection(this.store, this.newName.Current().Trim(), this.dropTarget.Current());
			Refreshed();
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}
}
