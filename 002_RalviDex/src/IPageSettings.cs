/// <summary>
/// Read-only bindings for the dialog's inputs.
/// </summary>
internal interface IPageSettings3 : IFormLayout
{
	TextBinding KeyInput { get; }

	TextBinding ProductNameInput { get; }

	TextBinding DetailInput { get; }
}
