/*
 * Value editor that holds a value both as text and as an object, with a null flag, a BsonDataType
 * and a DateTimeFormat, each readable and writable. Execute returns a bool, and editability and
 * font are set separately.
 */
using System.Runtime.CompilerServices;

public interface IScriptHost
{
	bool Execute();

	void Cancel();

	[SpecialName]
	string GetValueText();

	[SpecialName]
	void SetValueText(string text);

	[SpecialName]
	bool GetIsNull();

	[SpecialName]
	void SetIsNull(bool isNull);

	[SpecialName]
	BsonDataType GetDataType();

	[SpecialName]
	void SetDataType(BsonDataType dataType);

	[SpecialName]
	DateTimeFormat GetDateFormat();

	[SpecialName]
	void SetDateFormat(DateTimeFormat format);

	object GetValue();

	void SetValue(object value);

	void SetEditable(bool editable);

	void SetEditorFont(string fontName, int fontSize);
}
