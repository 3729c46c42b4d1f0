/// <summary>
/// How dates are shown: as UTC, as local time, or as local time without daylight saving.
/// </summary>
public enum TimeKind
{
	Utc,
	Local,
	LocalIgnoreDst
}
