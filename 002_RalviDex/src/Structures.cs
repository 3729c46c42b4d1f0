/// <summary>
/// Bounds pairs a lower and upper integer; the enums name small integer codes.
/// </summary>
internal struct Bounds
{
	public int Lower;
	public int Upper;
}

internal enum LogLevel3 : int
{
	Error = 0,
	Warn = 1,
}

internal enum ExportFormat2 : int
{
	Json = 0,
	Csv = 1,
}

internal enum ChangeKind3 : int
{
	Create = 0,
	Update = 1,
	Drop = 2,
}
