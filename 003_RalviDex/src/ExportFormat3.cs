/// <summary>File format of a data export; the other members are the service start choices sharing the name.</summary>
public enum ExportFormat3
{
	Json = 0, AutoOnDemand = 0,
	Xml = 1, OnStartup = 1,
	Csv = 2, OnDemand = 2,
	Excel = 3, ExistingService = 3
}
