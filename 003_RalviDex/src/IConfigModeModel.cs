using System.Collections.Generic;

/// <summary>
/// Model of the drop-functions dialog: Show opens it for the chosen functions, whose names the view
/// lists.
/// </summary>
internal interface IConfigModeModel : IRequestPipeline
{
	void Show(IEnumerable<IEntityBinding> functions);

	IEnumerable<string> ModeText { get; }
}
