/// <summary>
/// Declares a settings surface that is filled by Populate and read back by Collect, with EnableAll
/// beside them. It exposes StringListValue lists and BooleanValue flags as separate getters, one
/// per setting.
/// </summary>
internal interface IDocumentSink
{
	/// <summary>
	/// Populate and Collect take the same CollationOptions type, so one options object can be
	/// passed to both.
	/// </summary>
	void Populate(CollationOptions options);

	void Collect(CollationOptions options);

	/// <summary>
	/// EnableAll takes no argument and acts on the whole set at once.
	/// </summary>
	void EnableAll();

	[System.Runtime.CompilerServices.SpecialName]
	StringListValue NameOptions();

	[System.Runtime.CompilerServices.SpecialName]
	StringListValue RefreshSeconds();

	[System.Runtime.CompilerServices.SpecialName]
	BooleanValue LocksEnabled();

	[System.Runtime.CompilerServices.SpecialName]
	StringListValue OutputFormat();

	[System.Runtime.CompilerServices.SpecialName]
	BooleanValue SelectAll();

	[System.Runtime.CompilerServices.SpecialName]
	StringListValue SortField();

	[System.Runtime.CompilerServices.SpecialName]
	StringListValue EncodingMode();

	[System.Runtime.CompilerServices.SpecialName]
	BooleanValue HideEmpty();

	[System.Runtime.CompilerServices.SpecialName]
	BooleanValue Verbose();
}
