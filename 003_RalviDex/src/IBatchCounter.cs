/// <summary>
/// Progress of running batches: one more, one less, and the percentage reached.
/// </summary>
internal interface IBatchCounter
{
	void Increment();

	void Decrement();

	void SetCount(int percentageProgress);
}
