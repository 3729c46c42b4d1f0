internal interface IDocumentForm : IAccessible
{
	void SetIdTypeEditable(bool value);

	void SetFont(string fontName, int fontSize);

	DateTimeFormat EditMode { get; set; }

	event DocumentValidator DocumentValidating;
}
