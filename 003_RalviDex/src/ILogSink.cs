/// <summary>
/// Receives log messages at info, warning, error and debug levels, and has an explicit Flush.
/// </summary>
public interface ILogSink
{
	void Flush();

	void WriteInfo(string message);

	void WriteWarning(string message);

	void WriteError(string message);

	void WriteDebug(string message);
}
