internal interface IBatchCounter
{
	void Increment();

	void Decrement();

	void SetCount(int percentageProgress);
}
