/*
 * Subclasses supply a public key XML string and blocked hash strings.
 */
using System.Collections.Generic;

internal abstract partial class KeyValidator
{
	protected abstract string GetPublicKeyXml();

	protected abstract IEnumerable<string> GetBlockedHashes();
}
