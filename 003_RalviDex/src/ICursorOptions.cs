/*
 * Holds cursor options as get and set method pairs for a label, an enabled state, a payload, a
 * BSON data kind, a date format, a node state and a value formatter. A few standalone flag setters
 * sit beside them.
 */
using System.Runtime.CompilerServices;

public interface ICursorOptions
{
	void SetFlagFour(bool value);

	void SetFlagFive(bool value);

	void SetNameAndLimit(string name, int limit);

	/// <summary>
	/// ToggleFlag both takes and returns a bool, unlike the void flag setters above it.
	/// </summary>
	bool ToggleFlag(bool value);

	void Clear();

	[SpecialName]
	string Label();

	[SpecialName]
	void SetLabel(string label);

	[SpecialName]
	bool IsEnabled();

	[SpecialName]
	void SetEnabled(bool enabled);

	/// <summary>
	/// Payload and SetPayload lack SpecialName and use object, so callers must cast the value they
	/// read.
	/// </summary>
	object Payload();

	void SetPayload(object payload);

	[SpecialName]
	BsonDataType Kind();

	[SpecialName]
	void SetKind(BsonDataType kind);

	[SpecialName]
	DateTimeFormat Mode();

	[SpecialName]
	void SetMode(DateTimeFormat mode);

	[SpecialName]
	NodeState Level();

	[SpecialName]
	void SetLevel(NodeState level);

	[SpecialName]
	ValueFormatter Formatter();

	[SpecialName]
	void SetFormatter(ValueFormatter formatter);
}
