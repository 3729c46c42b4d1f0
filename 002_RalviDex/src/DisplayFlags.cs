using System;

/// <summary>Options for writing documents as text: export switches and the counts shown for nested values.</summary>
[Flags]
internal enum DisplayFlags
{
	None = 0,
	TrimValues = 1,
	WriteBom = 2,
	QuoteAll = 4,
	ArrayCount = 8,
	ObjectCount = 16,
	EmbeddedBinaryCount = 32
}
