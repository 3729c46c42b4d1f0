/*
 * Reports errors by opening a new ErrorDialogForm owned by the active form on each call.
 * Exceptions go to ShowException and plain messages to ShowError.
 */
using System;

internal class ErrorDialogService : IErrorLogger
{
    public void LogException(Exception exception)
    {
        ErrorDialogForm errorDialogForm = new ErrorDialogForm(System.Windows.Forms.Form.ActiveForm);
        errorDialogForm.ShowException(exception);
    }

    public void LogMessage(string message)
    {
        ErrorDialogForm errorDialogForm = new ErrorDialogForm(System.Windows.Forms.Form.ActiveForm);
        errorDialogForm.ShowError(message);
    }

    public void LogEntry(string message, string stackTrace)
    {
        ErrorDialogForm errorDialogForm = new ErrorDialogForm(System.Windows.Forms.Form.ActiveForm);
        // The stack trace follows the message on a new line, so "Timeout" and "at X" become
        // "Timeout\r\nStack trace: at X".
        errorDialogForm.ShowError(message + "\r\nStack trace: " + stackTrace);
    }
}
