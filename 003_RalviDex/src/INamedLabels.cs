/*
 * Extends IColorSource with a name set together with an IMongoRepository. It adds heading and
 * footer documents, label and alias sequences, and brush, int and bool styling values. Four more
 * read-only string sequences (tokens, keywords, phrases, lines) are exposed. Add/remove pairs
 * cover renamed, label-added, cleared and focused handlers.
 */
using MongoDB.Bson;
using System.Collections.Generic;

internal interface INamedLabels : IColorSource
{
	void SetNamed(IMongoRepository session, string name);

	IDocument Heading2();

	IDocument Footer2();

	IEnumerable<string> Labels();

	IEnumerable<string> Aliases2();

	/// <summary>
	/// Replaces the labels as a whole sequence; no single-label add or remove method is declared,
	/// though a label-added event is.
	/// </summary>
	void SetLabels(IEnumerable<string> labels);

	ColorBrush Frame2();

	ColorBrush Border3();

	ColorBrush Padding2();

	ColorBrush Margin3();

	IntValue Brush2();

	IntValue Pen2();

	BoolSetting Font2();

	IEnumerable<string> Tokens();

	IEnumerable<string> Keywords();

	IEnumerable<string> Phrases();

	IEnumerable<string> Lines();

	void AddRenamed(RenamedHandler handler);

	void RemoveRenamed(RenamedHandler handler);

	void AddAdded(LabelAddedHandler handler);

	void RemoveAdded(LabelAddedHandler handler);

	void AddCleared(ClearedHandler handler);

	void RemoveCleared(ClearedHandler handler);

	void AddFocused(FocusedHandler handler);

	void RemoveFocused(FocusedHandler handler);
}
