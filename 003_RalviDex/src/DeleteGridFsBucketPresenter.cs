using System;

/// <summary>
/// Delete-GridFS-bucket dialog model: Apply opens it for a bucket node, Execute drops the bucket.
/// </summary>
internal class DeleteGridFsBucketPresenter : CommandBase, IRuleSet, IRequestPipeline
{
	private readonly IWorkspace workareaModel;

	private readonly IErrorLogger errorDialog;

	private ISession2 bucket;

	public DeleteGridFsBucketPresenter(IWorkspace workareaModel, IErrorLogger errorDialog)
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

	public void Apply(ISession2 session)
	{
		if (session == null)
		{
			throw new ArgumentNullException("session");
		}
		this.bucket = session;
		Refresh2();
	}

	public string Description()
	{
		return this.bucket.Session().GetName();
	}

	/// <summary>
	/// The dialog closes only when the drop succeeds; a failure is shown and the dialog stays.
	/// </summary>
	public override void Execute()
	{
		try
		{
			this.workareaModel.RemoveRelationship(this.bucket);
			Refreshed();
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}
}
