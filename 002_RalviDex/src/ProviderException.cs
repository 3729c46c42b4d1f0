/*
 * Exception that formats the given message into a looked-up template.
 */
using System;

internal sealed class ProviderException : Exception {
	internal ProviderException(string message) : base(string.Format(StringLookup.GetString(-1399442193), message)) {
	}
}
