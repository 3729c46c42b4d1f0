/*
 * Folds the inner exception's message into a formatted message, so innerException must not be
 * null.
 */
using System;

internal sealed class TranslationException : Exception
{
	internal TranslationException(string message, Exception innerException)
		: base(string.Format(StringLookup.GetString(-1399682348), message, innerException.Message), innerException)
	{
	}
}
