/// <summary>
/// Declares a settable string value with a UuidRepresentation, a DateTimeFormat and four state
/// flags.
/// </summary>
public interface IToggleOptions
{
	void SetValue(string value);

	string Value { get; }

	UuidRepresentation Status { get; }

	DateTimeFormat Kind { get; }

	bool IsSelected { get; }

	bool IsVisible { get; }

	bool IsLocked { get; }

	bool IsDefault { get; }
}
