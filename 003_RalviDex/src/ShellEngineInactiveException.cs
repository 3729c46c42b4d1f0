/*
 * Exception with a fixed message telling the user to reopen the Shell tool.
 */
using System;

internal class ShellEngineInactiveException : Exception
{
	internal ShellEngineInactiveException() : base("Shell engine is not active. Please reopen the Shell tool.")
	{
	}
}
