/*
 * Lets a provider report whether it handles an ActionRequest before it is asked for that request's
 * colour.
 */
using System.Drawing;

public interface IColorProvider
{
	bool IsCompatible(ActionRequest request);

	Color GetColor(ActionRequest request);
}
