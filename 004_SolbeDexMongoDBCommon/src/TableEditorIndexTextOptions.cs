/*
 * Holds the language settings of a text index. Both start as empty strings rather than null.
 */
namespace SolbeDex.MongoDB.Common
{
    public class TableEditorIndexTextOptions
    {
        public TableEditorIndexTextOptions()
        {
            LanguageOverride = string.Empty;
            DefaultLanguage = string.Empty;
        }

        public string LanguageOverride { get; set; }

        public string DefaultLanguage { get; set; }
    }
}
