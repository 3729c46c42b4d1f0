/*
 * Declares a widget for setting up one column. It takes the available fields and field names, and
 * exposes text editors and bindings for the header, footer, caption and other parts. It also holds
 * width and visibility, and raises resize and closing events.
 */
using System.Collections.Generic;

public interface IColumnSettings : IWidget
{
	void SetFields(IEnumerable<FieldItem> fields);

	void SetFieldNames(IEnumerable<string> names);

	ITextEdit Header { get; }

	ITextEdit Footer { get; }

	int Width { get; set; }

	IEditorBinding Caption { get; }

	IEditorBinding Prefix { get; }

	IEditorBinding Suffix { get; }

	IEditorBinding Placeholder { get; }

	ICheckBinding Choices { get; }

	ICheckBinding Options { get; }

	IEditorBinding Hint { get; }

	ITextEdit Icon { get; }

	ITextEdit Badge { get; }

	ITextEdit Image { get; }

	bool IsVisible { get; set; }

	event ResizedHandler2 Resized;

	event ClosingHandler2 Closing;
}
