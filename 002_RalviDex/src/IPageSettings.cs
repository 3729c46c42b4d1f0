/// <summary>
/// The get_ prefixes make these plain methods. They are not properties.
/// </summary>
internal interface IPageSettings3 : IFormLayout
{
	TextBinding get_KeyInput();

	TextBinding get_ProductNameInput();

	TextBinding get_UserNameInput();
}
