/// <summary>
/// Enumerates three case settings, Upper, Lower and Off, numbered zero to two.
/// </summary>
internal enum CaseMode
{
	Upper = 0,
	Lower = 1,
	Off = 2
}
