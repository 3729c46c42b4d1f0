/*
 * Declares a TryExecute test and a GetColor lookup; both take a ConnectionDescriptor, and GetColor
 * returns a System.Drawing Color.
 */
using System.Drawing;

internal interface IColorResolver
{
	bool TryExecute(ConnectionDescriptor descriptor);

	Color GetColor(ConnectionDescriptor descriptor);
}
