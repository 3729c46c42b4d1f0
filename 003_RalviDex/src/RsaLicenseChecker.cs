/*
 * Supplies KeyValidator's two values: a fixed RSAKeyValue XML public key with Modulus and Exponent
 * elements, and six fixed blocked strings.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

internal class RsaLicenseChecker : KeyValidator
{
	protected override string GetPublicKeyXml()
	{
		return "<RSAKeyValue><Modulus>uHUh01Ye7yAf/nikJ5LnWkJyNQ47IPPdoo1IFimK3iUZ5yQmNjD1M3KusbCTydVor8fqW1cwrZi1CYXTA+QInSIiCT0xDSsa4NA3b2IXkzUjrgrXrGOlaim4sNIWh/qfZFBVRD1J7oqv6VNAj8CXZHaDqD295sd6U5jJXsHYZwk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
	}

	/// <summary>
	/// An iterator, so the six strings are produced lazily and in the same order on every
	/// enumeration.
	/// </summary>
	protected override IEnumerable<string> GetBlockedHashes()
	{
		yield return "d060ab69e250971d02df170fb2ef8b9e";
		yield return "b08dcb3553649d29c7c2e832e6de2750";
		yield return "10afb024560f61453324cb34a004e7b6";
		yield return "dc3d57377a6119d4dc453401693fa329";
		yield return "657a24a07a70a0d7888b1dec04a9ff8a";
		yield return "1ae37b13fe3119af29bc97e93cea3d08";
		yield break;
	}
}
