using System.Runtime.CompilerServices;

public interface IFlaggedNode : INode
{
	void SetElementEditable(bool editable);

	void SetEditorFont(string fontName, int fontSize);

	/// <summary>
	/// Both IdType members use DateTimeFormat: one returns it and the other takes a new value.
	/// </summary>
	[SpecialName]
	DateTimeFormat IdType();

	[SpecialName]
	void IdType(DateTimeFormat format);

	[SpecialName]
	void Validating(DocumentValidator validator);

	[SpecialName]
	void Validating2(DocumentValidator validator);
}
