/*
 * Carries a validation message for a settings value that fails its checks.
 */
using System;

public class SettingsValidationException : Exception
{
	public SettingsValidationException(string message) : base(message)
	{
	}
}
