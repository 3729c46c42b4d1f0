/*
 * Sends an exception report with a message and details, returning a Task.
 */
using System;
using System.Threading.Tasks;

internal interface IErrorReporter2
{
	Task SendReportAsync(Exception exception, string message, string details);
}
