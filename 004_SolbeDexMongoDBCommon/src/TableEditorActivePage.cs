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
        Validation,

        // The same pages under the names the program's table editor uses.
        Properties = Props,
        Validator = Validation,
        TABLE_DATA_COLUMN_INFO_ACTIVE = Props,
        DATA_ACITVE = Data,
        INDEX_ACTIVE = Stats,
        COLLECTION_VALIDATOR_ACTIVE = Validation
    }
}
