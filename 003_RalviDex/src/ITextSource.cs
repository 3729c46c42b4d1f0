/// <summary>
/// Declares a string value with a setter method and a getter, AuthenticationMode and DateTimeFormat
/// values, and bool flags for SSL, authentication, compression and read-only state. IQueryExecutor
/// and IDocumentBatch expose the same set of connection types.
/// </summary>
internal interface ITextSource
{
	void SetValue(string value);

	[System.Runtime.CompilerServices.SpecialName]
	string Value();

	[System.Runtime.CompilerServices.SpecialName]
	AuthenticationMode AuthMode();

	[System.Runtime.CompilerServices.SpecialName]
	DateTimeFormat DateFormat();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasSsl();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasAuthentication();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasCompression();

	/// <summary>
	/// IsReadOnly has no setter here, so only the implementation decides it.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	bool IsReadOnly();
}
