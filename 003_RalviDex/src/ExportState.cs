/// <summary>Step of the export wizard.</summary>
public enum ExportState
{
	Start, FieldSelection, ColumnSelection, FileSelection,
	JsonOptions, XmlOptions, CsvOptions, ExcelOptions,
	JsonSettings, XmlSettings, CsvSettings, ExcelSettings,
	Exporting, General, OnDemand, Startup, ExistingService, Miscellaneous, Output, Editor
}
