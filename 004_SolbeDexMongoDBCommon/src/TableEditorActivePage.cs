namespace SolbeDex.MongoDB.Common
{
    /// <summary>
    /// Identifies which page of the collection editor is shown.
    /// </summary>
    public enum TableEditorActivePage
    {
        Props,
        Data,
        Stats,
        Validation
    }
}
