/*
 * Declares a widget for editing connection settings, with save, cancel and reset actions, a name,
 * tags and labels, and an EditMode. It exposes editors and bindings for host, port, user, timeout,
 * retries, schedule, endpoint, network, storage and more. It also holds a retry limit and an
 * enabled flag, and raises StateChanged and ErrorRaised.
 */
using System.Collections.Generic;

public interface IConnectionSettings : IWidget
{
	void Save();
	void Cancel();
	void Reset();
	void SetName(string name);

	/// <summary>
	/// Tags can come from any enumerable, while labels must be passed as an ICollection.
	/// </summary>
	void SetTags(IEnumerable<string> tags);

	void SetLabels(ICollection<string> labels);

	EditMode Mode { get; set; }

	ITextEdit Connection { get; }

	IEditorBinding Host { get; }

	IEditorBinding Port { get; }

	IEditorBinding User { get; }

	IViewModelSource Caption { get; }

	ICollectionWriter Scope { get; }

	INumericBinding Level { get; }

	ITextEdit Timeout { get; }

	ITextEdit Retries { get; }

	ITextEdit Schedule { get; }

	ILabelHandle Prefix { get; }

	IEditorBinding Suffix { get; }

	IEditorBinding Format { get; }

	IEditorBinding Encoding { get; }

	ITextEdit Channel { get; }

	ITextEdit Endpoint { get; }

	ILabelHandle Route { get; }

	ITextEdit Network { get; }

	ITextEdit Storage { get; }

	int MaxRetries { get; set; }

	bool IsEnabled { get; set; }

	event RecentQueryHandler2 StateChanged;

	event ErrorRaisedHandler ErrorRaised;
}
