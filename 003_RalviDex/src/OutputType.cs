/// <summary>Where map-reduce writes its output (OutputTypeNames gives the names).</summary>
internal enum OutputType
{
	Inline,
	Replace,
	Merge,
	Reduce
}
