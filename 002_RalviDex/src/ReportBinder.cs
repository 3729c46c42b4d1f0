/// <summary>
/// Binds fields of a filter view (the first item) to controls of a page batch (the second item).
/// The constructor pairs nine view editors with batch controls in a fixed order and links the save
/// command to the browse button. PushToView fills the batch's source list from the view's available
/// names and sets its running state from the view's editing flag. OnBeforeResync runs the base step
/// first, then clears the bindings of the same nine view fields and deactivates the save command,
/// undoing the constructor's setup.
/// </summary>
internal sealed class ReportBinder : BindingBase<IFilterView, IPageBatch>, IBindingHost, IHandlePair<IFilterView, IPageBatch>
{
	public ReportBinder(IFilterView view, IPageBatch batch)
		: base(view, batch)
	{
		BindingExtensions3.BindEditor(GetFirst().GetDatabaseName(), GetSecond().SourceSelector());
		BindingExtensions3.BindEditor(GetFirst().GetPort(), GetSecond().BatchSize());
		BindingExtensions3.BindEditor(GetFirst().GetTimeoutSeconds(), GetSecond().RetryCount());
		BindingExtensions3.BindEditor(GetFirst().GetEncryptionEnabled(), GetSecond().FirstOptionCheck());
		BindingExtensions3.BindEditor(GetFirst().GetVerifyServer(), GetSecond().SecondOptionCheck());
		BindingExtensions3.BindEditor(GetFirst().GetSkipValidation(), GetSecond().ThirdOptionCheck());
		BindingExtensions3.BindEditor(GetFirst().GetRetryCount(), GetSecond().Timeout());
		BindingExtensions3.BindEditor(GetFirst().GetParallelism(), GetSecond().Delay());
		BindingExtensions3.BindEditor(GetFirst().GetFolderPath(), GetSecond().ScriptMemo());
		BindingExtensions22.BindOptions(GetFirst().GetSaveCommand(), GetSecond().BrowseButton());
	}

	protected override void PushToView()
	{
		GetSecond().AddSourceItems(GetFirst().AvailableNames());
		GetSecond().SetRunning(GetFirst().IsEditing());
	}

	protected override void OnBeforeResync()
	{
		base.OnBeforeResync();
		GetFirst().GetDatabaseName().ClearBindings();
		GetFirst().GetPort().ClearBindings();
		GetFirst().GetTimeoutSeconds().ClearBindings();
		GetFirst().GetEncryptionEnabled().ClearBindings();
		GetFirst().GetVerifyServer().ClearBindings();
		GetFirst().GetSkipValidation().ClearBindings();
		GetFirst().GetRetryCount().ClearBindings();
		GetFirst().GetParallelism().ClearBindings();
		GetFirst().GetFolderPath().ClearBindings();
		GetFirst().GetSaveCommand().Deactivate();
	}
}
