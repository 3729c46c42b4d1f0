/// <summary>
/// Lifecycle methods take no arguments. Progress and Finished are how callers observe them.
/// </summary>
public interface IGroupedItems
{
	void Start();
	void Pause();
	void Stop();

	bool IsActive { get; }

	IDocument Handle { get; }
	
	IDocument Worker { get; }

	event ModelProgressHandler Progress;
	event FinishedHandler2 Finished;
}
