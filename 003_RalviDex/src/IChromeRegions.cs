using System.Runtime.CompilerServices;

/// <summary>
/// Sidebar, toolbar and status bar regions, each bound as text.
/// </summary>
internal interface IChromeRegions : IAccessible
{
	/// <summary>
	/// All three regions use ITextBinding.
	/// </summary>
	[SpecialName]
	ITextBinding Sidebar();

	[SpecialName]
	ITextBinding Toolbar();

	[SpecialName]
	ITextBinding Statusbar();
}
