/*
 * Starts a mailto URI through Process.Start, with every line break in the body encoded as %0D%0A.
 */
using System;
using System.Diagnostics;

public static class MailtoLauncher
{
	public static void ComposeMail(string recipient, string subject, string body)
	{
		// CRLF is replaced first, so the pair becomes one encoded break.
		string str = body.Replace("\r\n", "%0D%0A");
		str = str.Replace("\r", "%0D%0A");
		str = str.Replace("\n", "%0D%0A");
		Process.Start(string.Format("mailto:{0}?subject={1}&body={2}", recipient, subject, str));
	}
}
