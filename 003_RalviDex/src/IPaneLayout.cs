/*
 * Accessible pane layout filled through Assign, switched by Enable and Activate, and exposing
 * text, numeric and check bindings plus two column views.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IPaneLayout : IAccessible
{
	void Assign(IEnumerable<string> items);

	void Enable(bool enabled);

	void Activate(bool active);

	/// <summary>
	/// None of the accessors from here on has a setter overload; each hands out a binding or view
	/// object.
	/// </summary>
	[SpecialName]
	ITextBinding Pane();

	[SpecialName]
	INumericBinding Panel();

	[SpecialName]
	ICheckBinding Marker();

	[SpecialName]
	ITextBinding Canvas();

	[SpecialName]
	INumericBinding Grip();

	[SpecialName]
	ITextBinding Handle();

	[SpecialName]
	ITextBinding Knob();

	[SpecialName]
	ICheckBinding Notch();

	[SpecialName]
	ITextBinding Seam();

	[SpecialName]
	ITextBinding Ridge();

	[SpecialName]
	IColumnView Tab();

	[SpecialName]
	IColumnView Tip();
}
