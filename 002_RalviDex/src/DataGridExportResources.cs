namespace DataGridExportTool.Properties
{
    /// <summary>
    /// Texts of the grid export: its form title and the summary written when an export ends.
    /// </summary>
    internal static class Resources
    {
        internal static string ExportDataForm => "Export Data";

        internal static string ExportCancelled => "Export cancelled.";

        internal static string ExportCompleted => "Export completed.";

        internal static string ExportCompletedWithError => "Export completed with errors.";

        internal static string ExportSummary => "Export summary:";

        internal static string TotalRowsExported => "Total rows exported:";

        internal static string TotalRowsExportErrors => "Total rows with errors:";
    }
}
