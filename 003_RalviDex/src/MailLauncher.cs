/*
 * Opens a mailto draft with the body's line breaks encoded as %0D%0A.
 */
using System;
using System.Diagnostics;

internal static class MailLauncher
{
	public static void OpenMailDraft(string address, string subject, string body)
	{
		// CRLF is replaced first, so it becomes one encoded break rather than two.
		string text = body.Replace("\r\n", "%0D%0A");
		text = text.Replace("\r", "%0D%0A");
		text = text.Replace("\n", "%0D%0A");
		Process.Start(string.Format("mailto:{0}?subject={1}&body={2}", address, subject, text));
	}
}
