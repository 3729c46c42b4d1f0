/*
 * Message-only exception thrown by MySqlSettings.Connect when the server or database is empty.
 */
using System;

public class SettingsException : Exception
{
    public SettingsException(string message) : base(message)
    {
    }
}
