/*
 * Wraps a configuration load failure with a message built from the path and the cause's message,
 * and keeps the cause as the inner exception.
 */
using System;

  internal class ConfigLoadException : Exception
  {
    private const string MessageFormat = "Unable to load configuration file '{0}'.\r\nPerhaps the file is damaged.\r\nError details: {1}";

    /// <summary>
    /// innerException must be non-null, because its Message is read while the base message is
    /// built.
    /// </summary>
    internal ConfigLoadException(string path, Exception innerException)
      : base(string.Format("Unable to load configuration file '{0}'.\r\nPerhaps the file is damaged.\r\nError details: {1}", path, innerException.Message), innerException)
    {
    }
  }
