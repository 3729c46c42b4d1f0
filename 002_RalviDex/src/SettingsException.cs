/*
 * An exception that carries a message from the caller and holds no other state.
 */
using System;

internal sealed class SettingsException : Exception
{
	public SettingsException(string message)
		: base(message)
	{
	}
}
