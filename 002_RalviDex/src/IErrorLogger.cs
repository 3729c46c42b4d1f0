/*
 * Shows errors from an exception or from text; Confirm returns a bool answer.
 */
using System;

internal interface IErrorLogger2
{
	void ShowError(Exception exception);

	void ShowError(string message);

	void ShowError(string message, string details);

	bool Confirm(string caption, string message, string details);
}
