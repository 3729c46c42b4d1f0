using System.Drawing;

/// <summary>
/// A colour editor bound to a Color value.
/// </summary>
internal interface ColorEditorModel : IValueHolder4<Color>, IPageFlags
{
}
