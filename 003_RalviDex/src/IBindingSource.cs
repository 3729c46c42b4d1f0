/// <summary>
/// Binds an IColorSource to a widget; Unbind needs only the source.
/// </summary>
public interface IBindingSource
{
	void Bind(IColorSource source, IWidget control);

	void Unbind(IColorSource source);
}
