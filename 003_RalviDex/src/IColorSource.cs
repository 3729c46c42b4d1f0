/*
 * Declares a named, described colour source with an initialize, ready-check and release lifecycle,
 * an ActionRequest factory, a controller, and paint, click and hover events.
 */
using System.Drawing;

public interface IColorSource
{
	void Initialize();

	bool IsReady();

	void Release();

	ActionRequest CreateInfo();

	string Name { get; }

	string Description { get; }

	/// <summary>
	/// Nullable, so a source may report that it has no colour.
	/// </summary>
	Color? Color { get; }

	IProcessorController Info { get; }

	event ActionHandler Painted;

	event ClickedHandler2 Clicked;

	event ClickedHandler2 Hovered;
}
