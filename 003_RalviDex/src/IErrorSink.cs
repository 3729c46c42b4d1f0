/*
 * Receives failures either as an Exception or as a plain message string.
 */
using System;

public interface IErrorSink
{
	void ReportError(Exception exception);

	void ReportMessage(string message);
}
