/// <summary>
/// IFormLayout extension with a title setter and one text and one check binding.
/// </summary>
internal interface IEditorTab : IFormLayout
{
    void SetTitle(string title);
    TextBinding TextBinding();
    CheckBinding CheckBinding();
}
