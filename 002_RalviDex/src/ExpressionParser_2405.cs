/*
 * Parses a text into ConnectionSettings7 by scanning it into a token array and walking that array
 * with one cursor. The first token fixes the mode as Srv or Direct, and an input of exactly two
 * tokens is treated as a single name. Longer inputs go through the options, a host list and an
 * optional section that starts with a DefaultSource token, then reach ApplyHosts. ApplyHosts folds
 * a single host into the settings or switches to ReplicaSet. The cursor helpers share the tokens
 * and position fields, so one instance must not run two parses at once.
 */
using System;
using System.Globalization;

internal sealed partial class ExpressionParser
{
	private NamedItem3[] tokens;

	private int position;

	internal ConnectionSettings7 Parse(string text)
	{
		ConnectionSettings7 settings = new ConnectionSettings7();
		MatchScanner scanner = CreateScanner();
		// The cursor starts before the first token; the MoveNext call just below brings it to
		// index 0.
		position = -1;
		tokens = scanner.ScanMatches(text, false);
		MoveNext();
		if (CurrentIs<StorageException>())
		{
			settings.SetMode(ConnectionMode.Srv);
			settings.UseCredentials = true;
		}
		else if (CurrentIs<KeywordToken>())
		{
			settings.SetMode(ConnectionMode.Direct);
		}
		else
		{
			throw new ConversionException2(StringLookup.GetString(-1399417338));
		}
		if (!MoveNext())
		{
			throw new ConversionException2(StringLookup.GetString(-1399417301));
		}
		// With exactly two tokens, the second must be a name token. Its name becomes the primary
		// host in Direct mode or the fragment in Srv mode, and neither the host list nor
		// ApplyHosts runs.
		if (tokens.Length == 2)
		{
			if (!CurrentIs<ValidationException>())
			{
				throw new UnexpectedTokenException(Current());
			}
			string name = Current().GetName();
			if (settings.GetMode() == ConnectionMode.Direct)
			{
				settings.PrimaryEntry.SetHost(name);
			}
			else if (settings.GetMode() == ConnectionMode.Srv)
			{
				settings.SetFragment(name);
			}
			return settings;
		}
		ParseOptions(settings);
		ParseHosts(settings);
		if (Current() != null)
		{
			if (!CurrentIs<DefaultSource>())
			{
				throw new UnexpectedTokenException(Current());
			}
			if (MoveNext())
			{
				// After a DefaultSource token, an optional name token sets both the prefix and
				// DefaultUser to the same name. Anything after it must start with a
				// DefaultNamedItem.
				if (CurrentIs<ValidationException>())
				{
					settings.SetPrefix(Current().GetName());
					settings.DefaultUser = Current().GetName();
					MoveNext();
				}
				if (Current() != null)
				{
					if (!(Current() is DefaultNamedItem))
					{
						throw new UnexpectedTokenException(Current());
					}
					ParseNamedItems(settings);
				}
			}
		}
		ApplyHosts(settings);
		return settings;
	}

	/// <summary>
	/// With at most one host, that host moves into the primary entry (Direct) or the fragment (Srv)
	/// and the list is emptied. With two or more hosts, Srv mode throws and any other mode becomes
	/// ReplicaSet.
	/// </summary>
	private static void ApplyHosts(ConnectionSettings7 settings)
	{
		if (settings.GetItems().Count <= 1)
		{
			if (settings.GetMode() == ConnectionMode.Srv)
			{
				settings.SetFragment(settings.GetItems()[0].GetHost());
			}
			else
			{
				settings.PrimaryEntry.SetHost(settings.GetItems()[0].GetHost());
				settings.PrimaryEntry.SetPort(settings.GetItems()[0].GetPort());
			}
			settings.GetItems().Clear();
		}
		else if (settings.GetMode() == ConnectionMode.Srv)
		{
			throw new ConversionException2(StringLookup.GetString(-1399417280));
		}
		else
		{
			settings.SetMode(ConnectionMode.ReplicaSet);
		}
	}

	/// <summary>
	/// Each name token starts a new host entry. An optional NotFoundException token must be
	/// followed by a name token that parses as an invariant-culture integer port, and a
	/// StandardSection token between hosts is skipped. For the tokens name, NotFoundException,
	/// "5000", StandardSection, name, the result is two entries: the first with port 5000 and the
	/// second with no port set here.
	/// </summary>
	private void ParseHosts(ConnectionSettings7 settings)
	{
		while (CurrentIs<ValidationException>())
		{
			ConnectionSettings5 host = new ConnectionSettings5();
			host.SetHost(Current().GetName());
			ConnectionSettings5 entry = host;
			settings.GetItems().Add(entry);
			// Running out of tokens right after a host name ends the list without error.
			if (!MoveNext())
			{
				break;
			}
			if (CurrentIs<NotFoundException>())
			{
				if (!MoveNext())
				{
					throw new ConversionException2(StringLookup.GetString(-1399417233));
				}
				if (!CurrentIs<ValidationException>())
				{
					throw new UnexpectedTokenException(Current());
				}
				if (!int.TryParse(Current().GetName(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var port))
				{
					throw new InvalidNumberException(StringLookup.GetString(-1399416956), Current());
				}
				entry.SetPort(port);
				MoveNext();
			}
			if (CurrentIs<StandardSection>())
			{
				MoveNext();
			}
		}
	}

	/// <summary>
	/// Builds a new scanner with eleven rules in a fixed order for each Parse call.
	/// </summary>
	private static MatchScanner CreateScanner()
	{
		return new MatchScanner(new MatchRule2[11]
		{
			new FirstPatternRule(),
			new RegexTokenRule2(),
			new ReferenceMatcher(),
			new RegexValidatorRule(),
			new NotFoundTokenRule(),
			new PatternMatchHandler(),
			new QuotedTextMatcher(),
			new RegexRule2(),
			new MatchRule(),
			new PatternRule(),
			new RegexTokenFactory()
		});
	}

	/// <summary>
	/// Upper-cases the value and compares it with looked-up strings to pick a MongoRole. Any
	/// unmatched value falls back to ScramSha1.
	/// </summary>
	private static void ApplyAuthMechanism(ConnectionSettings7 settings, string value)
	{
		string key = value.ToUpperInvariant();
		if (key == StringLookup.GetString(-1399714275))
		{
			settings.ProxyKind = MongoRole.ScramSha1;
		}
		else if (key == StringLookup.GetString(-1399811041))
		{
			settings.ProxyKind = MongoRole.MongodbAws;
		}
		else if (key == StringLookup.GetString(-1399714247))
		{
			settings.ProxyKind = MongoRole.ScramSha256;
		}
		else if (key == StringLookup.GetString(-1399810579))
		{
			settings.ProxyKind = MongoRole.MongodbCr;
		}
		else if (key == StringLookup.GetString(-1399714197))
		{
			settings.ProxyKind = MongoRole.Plain;
		}
		else if (key == StringLookup.GetString(-1399714219))
		{
			settings.ProxyKind = MongoRole.Gssapi;
		}
		else if (key == StringLookup.GetString(-1399417429))
		{
			settings.ProxyKind = MongoRole.MongodbX509;
		}
		else
		{
			settings.ProxyKind = MongoRole.ScramSha1;
		}
	}

	/// <summary>
	/// Uses the same matching, but lower-cased, to set the scope. Unmatched values give
	/// DisplayMode.Unspecified.
	/// </summary>
	private static void ApplyReadPreference(ConnectionSettings7 settings, string value)
	{
		string key = value.ToLowerInvariant();
		if (key == StringLookup.GetString(-1399417402))
		{
			settings.SetScope(DisplayMode.Primary);
		}
		else if (key == StringLookup.GetString(-1399417388))
		{
			settings.SetScope(DisplayMode.PrimaryPreferred);
		}
		else if (key == StringLookup.GetString(-1399417373))
		{
			settings.SetScope(DisplayMode.Secondary);
		}
		else if (key == StringLookup.GetString(-1399417357))
		{
			settings.SetScope(DisplayMode.SecondaryPreferred);
		}
		else if (key == StringLookup.GetString(-1399417580))
		{
			settings.SetScope(DisplayMode.Nearest);
		}
		else
		{
			settings.SetScope(DisplayMode.Unspecified);
		}
	}

	/// <summary>
	/// Returns true when the trimmed text starts with either of two looked-up prefixes.
	/// </summary>
	internal static bool IsSpecialPrefix(string text)
	{
		if (!text.Trim().StartsWith(StringLookup.GetString(-1399417574)))
		{
			return text.Trim().StartsWith(StringLookup.GetString(-1399714304));
		}
		return true;
	}

	/// <summary>
	/// Returns false once the cursor passes the last token. Current then yields null instead of
	/// throwing, which is how callers detect the end.
	/// </summary>
	private bool MoveNext()
	{
		position = checked(position + 1);
		return position < checked(tokens.Length - 1 + 1);
	}

	/// <summary>
	/// Never moves the cursor below index 0.
	/// </summary>
	private bool MovePrevious()
	{
		checked
		{
			if (position <= 0)
			{
				return false;
			}
			position += -1;
			return true;
		}
	}

	private NamedItem3 Current()
	{
		if (position < tokens.Length)
		{
			return tokens[position];
		}
		return null;
	}

	/// <summary>
	/// Returns null instead of throwing when the current token is not a T or the cursor is past the
	/// end.
	/// </summary>
	private T CurrentAs<T>() where T : NamedItem3
	{
		NamedItem3 obj = Current();
		return (T)(object)((obj is T) ? obj : null);
	}

	private bool CurrentIs<T>() where T : NamedItem3
	{
		return Current() is T;
	}
}
