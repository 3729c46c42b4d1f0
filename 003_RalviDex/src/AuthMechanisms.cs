/*
 * Converts AuthMechanism values to and from two string forms: the mechanism name used in
 * connection settings and a longer display label for a picker. GetMechanismName and
 * GetMechanismDisplayName each cover six values and throw for anything else. The two Parse methods
 * invert them and fall back to const_0 for any string they do not recognise.
 * GetMechanismDisplayNames lists the labels through GetMechanismDisplayName, so
 * ParseMechanismDisplayName accepts exactly those strings.
 */
using System;
using System.Collections.Generic;

internal static class AuthMechanisms
{
	internal static string GetMechanismName(AuthMechanism mechanism)
	{
		switch (mechanism)
		{
			case AuthMechanism.const_0:
				return "None";
			case AuthMechanism.const_1:
				return "MONGODB-CR";
			case AuthMechanism.const_2:
				return "SCRAM-SHA-1";
			case AuthMechanism.const_3:
				return "PLAIN";
			case AuthMechanism.const_4:
				return "GSSAPI";
			case AuthMechanism.const_5:
				return "MONGODB-X509";
		}
		// Any value outside the six cases, such as a cast integer, ends here.
		throw new System.ArgumentOutOfRangeException("value");
	}

	internal static AuthMechanism ParseMechanismName(string name)
	{
		// Upper-casing makes the match case-insensitive, so "scram-sha-1" yields const_2. A null
		// name throws here, before any comparison.
		string text = name.ToUpperInvariant();
		if (text == "MONGODB-CR")
		{
			return AuthMechanism.const_1;
		}
		if (text == "SCRAM-SHA-1")
		{
			return AuthMechanism.const_2;
		}
		if (text == "PLAIN")
		{
			return AuthMechanism.const_3;
		}
		if (text == "GSSAPI")
		{
			return AuthMechanism.const_4;
		}
		if (text == "MONGODB-X509")
		{
			return AuthMechanism.const_5;
		}
		// Unknown text, an empty string and "None" (upper-cased to "NONE", which matches no case)
		// all fall through to const_0.
		return AuthMechanism.const_0;
	}

	internal static string GetMechanismDisplayName(AuthMechanism mechanism)
	{
		switch (mechanism)
		{
			case AuthMechanism.const_0:
				return "None";
			case AuthMechanism.const_1:
				return "MONGODB-CR (default for Mongo 2.x)";
			case AuthMechanism.const_2:
				return "SCRAM-SHA-1 (default for Mongo 3.x)";
			case AuthMechanism.const_3:
				return "PLAIN (LDAP)";
			case AuthMechanism.const_4:
				return "GSSAPI (Talnelio)";
			case AuthMechanism.const_5:
				return "X509";
		}
		throw new System.ArgumentOutOfRangeException("value");
	}

	/// <summary>
	/// Yields lazily in the order const_0 to const_5, starting with "None".
	/// </summary>
	internal static IEnumerable<string> GetMechanismDisplayNames()
	{
        yield return AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_0);
        yield return AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_1);
        yield return AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_2);
        yield return AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_3);
        yield return AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_4);
        yield return AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_5);
	}

	internal static AuthMechanism ParseMechanismDisplayName(string displayName)
	{
        // The comparison is exact and case-sensitive. Each label is rebuilt from
        // GetMechanismDisplayName, so parsing always accepts the strings that the label methods
        // produce.
        if (displayName == AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_1))
		{
			return AuthMechanism.const_1;
		}
        if (displayName == AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_2))
		{
			return AuthMechanism.const_2;
		}
        if (displayName == AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_3))
		{
			return AuthMechanism.const_3;
		}
        if (displayName == AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_4))
		{
			return AuthMechanism.const_4;
		}
        if (displayName == AuthMechanisms.GetMechanismDisplayName(AuthMechanism.const_5))
		{
			return AuthMechanism.const_5;
		}
		return AuthMechanism.const_0;
	}
}
