/*
 * Translates a UUID encoding setting, typed as AuthenticationSetting, into display text, a short
 * stored key, a UuidRepresentation and an AuthenticationMode, and parses the display text and the
 * key back. Only Native, DotNet, Java and Python have names. The name methods and ToEncodingKind
 * throw ArgumentOutOfRangeException for any other value, while ToRepresentation also maps None,
 * Basic, Integrated and Certificate. Each parser compares against the output of the matching name
 * method, so names and parsing stay in step. Text that matches nothing yields Native instead of
 * throwing.
 */
using System;

internal static class UuidEncodingConverter
{
	public static string UuidEncodingDisplayName(AuthenticationSetting uuidEncoding)
	{
		switch (uuidEncoding)
		{
		default:
			throw new ArgumentOutOfRangeException("uuidEncoding");
		case AuthenticationSetting.Native:
			return "Show as is";
		case AuthenticationSetting.DotNet:
			return ".Net encoding";
		case AuthenticationSetting.Java:
			return "Java encoding";
		case AuthenticationSetting.Python:
			return "Python encoding";
		}
	}

	/// <summary>
	/// The GUID byte order a UUID encoding setting shows binary UUIDs in.
	/// </summary>
	public static UuidRepresentation ToRepresentation(AuthenticationSetting uuidEncoding)
	{
		switch (uuidEncoding)
		{
		default:
			throw new ArgumentOutOfRangeException("uuidEncoding");
		// Each of the four extra values shares its result with one named encoding: None with
		// Native, Basic with DotNet, Integrated with Java, and Certificate with Python.
		case AuthenticationSetting.None:
		case AuthenticationSetting.Native:
			return UuidRepresentation.Standard;
		case AuthenticationSetting.Basic:
		case AuthenticationSetting.DotNet:
			return UuidRepresentation.CSharpLegacy;
		case AuthenticationSetting.Integrated:
		case AuthenticationSetting.Java:
			return UuidRepresentation.JavaLegacy;
		case AuthenticationSetting.Certificate:
		case AuthenticationSetting.Python:
			return UuidRepresentation.PythonLegacy;
		}
	}

	public static AuthenticationSetting ParseUuidEncodingDisplayName(string uuidEncoding)
	{
		// Matching is exact and case-sensitive, so "java encoding" matches nothing and falls
		// through to Native.
		if (uuidEncoding == UuidEncodingDisplayName(AuthenticationSetting.Native))
		{
			return AuthenticationSetting.Native;
		}

		if (uuidEncoding == UuidEncodingDisplayName(AuthenticationSetting.DotNet))
		{
			return AuthenticationSetting.DotNet;
		}

		if (uuidEncoding == UuidEncodingDisplayName(AuthenticationSetting.Java))
		{
			return AuthenticationSetting.Java;
		}

		if (uuidEncoding == UuidEncodingDisplayName(AuthenticationSetting.Python))
		{
			return AuthenticationSetting.Python;
		}

		return AuthenticationSetting.Native;
	}

	/// <summary>
	/// These short names are what ViewSettings stores under "UuidEncoding". Renaming one makes
	/// values saved earlier parse back as Native.
	/// </summary>
	public static string UuidEncodingName(AuthenticationSetting uuidEncoding)
	{
		switch (uuidEncoding)
		{
		default:
			throw new ArgumentOutOfRangeException("uuidEncoding");
		case AuthenticationSetting.Native:
			return "Native";
		case AuthenticationSetting.DotNet:
			// DotNet is stored as "Net", not "DotNet".
			return "Net";
		case AuthenticationSetting.Java:
			return "Java";
		case AuthenticationSetting.Python:
			return "Python";
		}
	}

	public static AuthenticationSetting ParseUuidEncodingName(string uuidEncoding)
	{
		if (uuidEncoding == UuidEncodingName(AuthenticationSetting.Native))
		{
			return AuthenticationSetting.Native;
		}

		if (uuidEncoding == UuidEncodingName(AuthenticationSetting.DotNet))
		{
			return AuthenticationSetting.DotNet;
		}

		if (uuidEncoding == UuidEncodingName(AuthenticationSetting.Java))
		{
			return AuthenticationSetting.Java;
		}

		if (uuidEncoding == UuidEncodingName(AuthenticationSetting.Python))
		{
			return AuthenticationSetting.Python;
		}

		return AuthenticationSetting.Native;
	}

	/// <summary>
	/// Native maps to Unspecified, and any value outside the four named ones throws here, unlike in
	/// ToRepresentation.
	/// </summary>
	public static AuthenticationMode ToEncodingKind(AuthenticationSetting uuidEncoding)
	{
		switch (uuidEncoding)
		{
		default:
			throw new ArgumentOutOfRangeException("uuidEncoding");
		case AuthenticationSetting.Native:
			return AuthenticationMode.Unspecified;
		case AuthenticationSetting.DotNet:
			return AuthenticationMode.CSharpLegacy;
		case AuthenticationSetting.Java:
			return AuthenticationMode.JavaLegacy;
		case AuthenticationSetting.Python:
			return AuthenticationMode.PythonLegacy;
		}
	}
}
