/// <summary>
/// The options dialog's shared settings as ControlBinderBase binds them: three choice lists, three
/// check boxes and the all-users selection, plus the dialog's show/cancel and OK/Cancel commands.
/// </summary>
internal interface IOptionsDialogView : IAccessible
{
	ITaggable LanguageEditor { get; }

	ICheckBinding RememberLayoutEditor { get; }

	ITaggable EncodingEditor { get; }

	ITaggable ThemeEditor { get; }

	ICheckBinding ConnectTimeoutEditor { get; }

	ICheckBinding QueryTimeoutEditor { get; }

	bool Selection { get; set; }
}
