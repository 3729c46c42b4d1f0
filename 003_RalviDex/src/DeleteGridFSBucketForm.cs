using System.Windows.Forms;

/// <summary>
/// Confirmation dialog for dropping one GridFS bucket.
/// </summary>
internal class DeleteGridFSBucketForm : ConfirmationDialogForm, IRenamable, IAccessible
{
	public DeleteGridFSBucketForm(IControlBinder controlBinder, Form owner)
		: base(controlBinder, owner)
	{
	}

	public void Rename(string bucketName)
	{
		this.SetMessageText(string.Format("Are you sure you want to drop '{0}' GridFS bucket?", bucketName));
	}
}
