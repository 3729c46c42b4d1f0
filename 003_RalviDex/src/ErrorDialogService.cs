/*
 * Reports errors and messages to the user, building a new ErrorDialogForm owned by the active form
 * on every call, so no dialog instance is shared between calls.
 */
using System;
using System.Windows.Forms;

public class ErrorDialogService : ILogger
{
	public void LogError(Exception exception)
	{
		ErrorDialogForm errorDialogForm = new ErrorDialogForm(Form.ActiveForm);
		errorDialogForm.ShowException(exception);
	}

	public void LogMessage(string message)
	{
		ErrorDialogForm errorDialogForm = new ErrorDialogForm(Form.ActiveForm);
		errorDialogForm.ShowMessage(message);
	}

	public void LogEntry(string message, string stackTrace)
	{
		ErrorDialogForm errorDialogForm = new ErrorDialogForm(Form.ActiveForm);
		// The stack trace follows on a new line, for example "Failed\r\nStack trace: at X".
		errorDialogForm.ShowMessage(message + "\r\nStack trace: " + stackTrace);
	}

	public bool TryLog(string message, string okText, string caption)
	{
		ErrorDialogForm errorDialogForm = new ErrorDialogForm(Form.ActiveForm);
		// The caller receives whatever the confirm dialog returns.
		return errorDialogForm.ShowConfirm(message, okText, caption);
	}
}
