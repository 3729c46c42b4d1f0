/// <summary>
/// Builds a .NET X509Certificate2 from a PEM file holding certificates and a private key. The file
/// is first reduced to its marked blocks, then parsed with BouncyCastle, with the password passed
/// for encrypted content. Certificates are collected into a chain, and the subject of the first one
/// is kept as a string. Key and chain are packed into an in-memory PKCS#12 store protected by the
/// same password, which is then loaded as the result. Construction throws if no key or no
/// certificate is found.
/// </summary>
internal sealed class PemCertificateLoader
{
    private readonly string subjectName;
    private readonly System.Security.Cryptography.X509Certificates.X509Certificate2 certificate;

    public PemCertificateLoader(string fileName, string password)
    {
        var reader = new System.IO.StringReader(ExtractPemBlocks(fileName));
        var pemReader = new Org.BouncyCastle.OpenSsl.PemReader(reader, new PasswordFinder(password));
        var chain = new System.Collections.Generic.List<Org.BouncyCastle.Pkcs.X509CertificateEntry>();
        Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair keyPair = null;
        object item;

        while ((item = pemReader.ReadObject()) != null)
        {
            switch (item)
            {
                case Org.BouncyCastle.X509.X509Certificate:
                {
                    var entry = new Org.BouncyCastle.Pkcs.X509CertificateEntry((Org.BouncyCastle.X509.X509Certificate)item);
                    // Certificates are kept in file order, so the leaf read first stays at the
                    // front of the chain.
                    chain.Add(entry);
                    // The subject's OIDs and values are each copied in reverse order. Both lists
                    // are reversed alike, so each OID stays paired with its value, and the name
                    // lists its parts in the opposite order to the parsed DN.
                    var oids = new System.Collections.Generic.List<object>();

                    foreach (var oid in entry.Certificate.SubjectDN.GetOidList())
                    {
                        oids.Insert(0, oid);
                    }

                    var values = new System.Collections.Generic.List<object>();

                    foreach (var value in entry.Certificate.SubjectDN.GetValueList())
                    {
                        values.Insert(0, value);
                    }

                    // Only the first certificate read sets the subject name; later certificates
                    // only extend the chain.
                    if (chain.Count == 1)
                    {
                        var name = new Org.BouncyCastle.Asn1.X509.X509Name(oids, values);
                        subjectName = name.ToString();
                    }

                    break;
                }
                // A full key pair is kept as is; if several keys appear, the last one read wins.
                case Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair:
                    keyPair = (Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair)item;
                    break;
                case Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters:
                    // A bare RSA private key becomes a key pair by a round trip through .NET RSA
                    // parameters.
                    keyPair = Org.BouncyCastle.Security.DotNetUtilities.GetRsaKeyPair(Org.BouncyCastle.Security.DotNetUtilities.ToRSAParameters((Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)item));
                    break;
            }
        }

        if (keyPair == null)
        {
            throw new ErrorException(StringLookup.GetString(-1399675133));
        }

        if (chain.Count == 0)
        {
            throw new ErrorException(StringLookup.GetString(-1399675087));
        }

        var store = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build();
        // The key is stored under one fixed alias with the whole chain attached.
        store.SetKeyEntry(StringLookup.GetString(-1399675034), new Org.BouncyCastle.Pkcs.AsymmetricKeyEntry(keyPair.Private), chain.ToArray());

        using (var stream = new System.IO.MemoryStream())
        {
            // The PKCS#12 bytes exist only in memory and are reloaded at once with the same
            // password.
            store.Save(stream, password.ToCharArray(), new Org.BouncyCastle.Security.SecureRandom());
            certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(stream.ToArray(), password);
        }
    }

    private static string ExtractPemBlocks(string fileName)
    {
        // Keeps only lines between markers. Depth rises on each line starting with the first
        // marker and falls on each line starting with the second, never below zero. For example, a
        // stray line, a first-marker line, two body lines and a second-marker line yield the last
        // four lines.
        var lines = TextHelpers2.SplitLines(System.IO.File.ReadAllText(fileName, System.Text.Encoding.ASCII));
        int depth;
        var builder = new System.Text.StringBuilder();
        depth = 0;

        foreach (var line in lines)
        {
            if (line.StartsWith(StringLookup.GetString(-1399675018)))
            {
                depth++;
            }

            var isEnd = line.StartsWith(StringLookup.GetString(-1399675769));

            if (isEnd && depth > 0)
            {
                depth--;
            }

            // Non-short-circuit OR: a second-marker line is kept even though it has just brought
            // depth back to zero.
            if (depth > 0 | isEnd)
            {
                builder.Append(line + StringLookup.GetString(-1399676272));
            }
        }

        return builder.ToString();
    }

    public string GetSubjectName()
    {
        return subjectName;
    }

    public System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate()
    {
        return certificate;
    }
}
