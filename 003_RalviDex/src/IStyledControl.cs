/*
 * Declares the base control contract that IExtendedStyledControl and IFormSettings extend. It
 * provides RaiseCompleted, a bool-returning Execute, a void Text, GetContext returning a
 * ConnectionDescriptor, a Caption, a nullable highlight Color and an IPaintHandler host. Its
 * subscription pairs are Completed, which takes ConfirmHandler, and Executed and NameChanged,
 * which share ModelChangedHandler.
 */
using System.Drawing;

public interface IStyledControl
{
	void RaiseCompleted();

	/// <summary>
	/// Execute returns a bool, so callers learn from the call itself whether it went through.
	/// </summary>
	bool Execute();

	void Text();

	ConnectionDescriptor GetContext();

	[System.Runtime.CompilerServices.SpecialName]
	string Caption();

	/// <summary>
	/// The color is nullable, so having no value is a valid result and callers must check it before
	/// use.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	System.Nullable<Color> HighlightColor();

	[System.Runtime.CompilerServices.SpecialName]
	IPaintHandler Host();

	[System.Runtime.CompilerServices.SpecialName]
	void AddCompleted(ConfirmHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveCompleted(ConfirmHandler handler);

	/// <summary>
	/// Executed and NameChanged share ModelChangedHandler, so one handler method can serve both.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void AddExecuted(ModelChangedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveExecuted(ModelChangedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddNameChanged(ModelChangedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveNameChanged(ModelChangedHandler handler);
}
