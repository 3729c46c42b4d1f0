/// <summary>Authentication mechanism as the server session takes it; const_N are the ordinal names some callers use.</summary>
public enum AuthMechanism2
{
	None = 0, const_0 = 0,
	MongoCr = 1, const_1 = 1,
	X509 = 2, const_2 = 2,
	Plain = 3, const_3 = 3,
	ScramSha1 = 4, const_4 = 4,
	Gssapi = 5, const_5 = 5
}
