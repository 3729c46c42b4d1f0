internal interface IEntryView : IAccessible
{
    /// <summary>
    /// SetDocumentName sets the name shown; GetNameBinding is the new name's text binding.
    /// </summary>
    void SetDocumentName(string text);

    ITextBinding GetNameBinding();
}
