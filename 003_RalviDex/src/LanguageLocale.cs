/*
 * Holds a fixed table of languages, each with an English name, a locale code and an array of
 * variant codes, and can list the codes in table order. Name and locale cannot change after
 * construction. The Variants array is handed out without copying, so a caller that writes into it
 * changes the entry. The table is a static field that is initialised once with the type and read
 * afresh by GetLocaleCodes on each call.
 */
using System;
using System.Linq;

internal class LanguageLocale
{
	private readonly string name;
	private readonly string locale;
	private readonly string[] variants;    
	internal LanguageLocale(string name, string locale, string[] variants)
	{
		// All three arguments are required; a null for any of them throws ArgumentNullException
		// naming it, before any field is set.
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}
		if (locale == null)
		{
			throw new ArgumentNullException("locale");
		}
		if (variants == null)
		{
			throw new ArgumentNullException("variants");
		}
		this.name = name;
		this.locale = locale;
		this.variants = variants;
	}
	/// <summary>
	/// Shortcut for a language without variants; it passes a new empty array, so Variants is never
	/// null.
	/// </summary>
	internal LanguageLocale(string name, string locale) : this(name, locale, new string[0])
	{
	}
	internal string Name
	{
		get
		{
			return this.name;
		}
	}
	internal string Locale
	{
		get
		{
			return this.locale;
		}
	}
	internal string[] Variants
	{
		get
		{
			return this.variants;
		}
	}
	/// <summary>
	/// Projects each table entry to its code, keeping the table's order and length, and copies the
	/// result into a new array on each call; for the first two entries the result starts "af",
	/// "sq".
	/// </summary>
	internal static string[] GetLocaleCodes()
	{
		return Languages.Select((LanguageLocale language) => language.Locale).ToArray<string>();
	}
	/// <summary>
	/// Every entry uses the two-argument constructor, so each Variants array is empty. A code is
	/// either a bare language code such as "de" or underscore-joined parts such as "de_AT",
	/// "zh_Hant" or "en_US_POSIX", where the later parts add a region, a script or a further
	/// qualifier. The field is not readonly, so assigning a new array to it changes what
	/// GetLocaleCodes returns from then on.
	/// </summary>
	internal static LanguageLocale[] Languages = new LanguageLocale[]
	{
		new LanguageLocale("Afrikaans", "af"),
		new LanguageLocale("Albanian", "sq"),
		new LanguageLocale("Amharic", "am"),
		new LanguageLocale("Arabic", "ar"),
		new LanguageLocale("Armenian", "hy"),
		new LanguageLocale("Assamese", "as"),
		new LanguageLocale("Azeri", "az"),
		new LanguageLocale("Bengali", "bn"),
		new LanguageLocale("Belarusian", "be"),
		new LanguageLocale("Bengali", "bn"),
		new LanguageLocale("Bosnian", "bs"),
		new LanguageLocale("Bosnian (Cyrillic)", "bs_Cyrl"),
		new LanguageLocale("Bulgarian", "bg"),
		new LanguageLocale("Burmese", "my"),
		new LanguageLocale("Catalan", "ca"),
		new LanguageLocale("Cherokee", "chr"),
		new LanguageLocale("Chinese", "zh"),
		new LanguageLocale("Chinese (Traditional)", "zh_Hant"),
		new LanguageLocale("Croatian", "hr"),
		new LanguageLocale("Czech", "cs"),
		new LanguageLocale("Danish", "da"),
		new LanguageLocale("Dutch", "nl"),
		new LanguageLocale("Dzongkha", "dz"),
		new LanguageLocale("English", "en"),
		new LanguageLocale("English (United States)", "en_US"),
		new LanguageLocale("English (United States, Computer)", "en_US_POSIX"),
		new LanguageLocale("Esperanto", "eo"),
		new LanguageLocale("Estonian", "et"),
		new LanguageLocale("Ewe", "ee"),
		new LanguageLocale("Faroese", "fo"),
		new LanguageLocale("Filipino", "fil"),
		new LanguageLocale("Finnish", "fi_FI"),
		new LanguageLocale("French", "fr"),
		new LanguageLocale("French (Canada)", "fr_CA"),
		new LanguageLocale("Galician", "gl"),
		new LanguageLocale("Georgian", "ka"),
		new LanguageLocale("German", "de"),
		new LanguageLocale("German (Austria)", "de_AT"),
		new LanguageLocale("Greek", "el"),
		new LanguageLocale("Gujarati", "gu"),
		new LanguageLocale("Hausa", "ha"),
		new LanguageLocale("Hawaiian", "haw"),
		new LanguageLocale("Hebrew", "he"),
		new LanguageLocale("Hindi", "hi"),
		new LanguageLocale("Hungarian", "hu"),
		new LanguageLocale("Icelandic", "is"),
		new LanguageLocale("Igbo", "ig"),
		new LanguageLocale("Inari Sami", "smn"),
		new LanguageLocale("Indonesian", "id"),
		new LanguageLocale("Irish", "ga"),
		new LanguageLocale("Italian", "it"),
		new LanguageLocale("Japanese", "ja"),
		new LanguageLocale("Kalaallisut", "kl"),
		new LanguageLocale("Kannada", "kn"),
		new LanguageLocale("Kazakh", "kk"),
		new LanguageLocale("Khmer", "km"),
		new LanguageLocale("Konkani", "kok"),
		new LanguageLocale("Korean", "ko"),
		new LanguageLocale("Kyrgyz", "ky"),
		new LanguageLocale("Lakota", "lk"),
		new LanguageLocale("Lao", "lo"),
		new LanguageLocale("Latvian", "lv"),
		new LanguageLocale("Lingala", "li"),
		new LanguageLocale("Lithuanian", "lt"),
		new LanguageLocale("Lower Sorbian", "dsb"),
		new LanguageLocale("Luxembourgish", "lb"),
		new LanguageLocale("Macedonian", "mk"),
		new LanguageLocale("Malay", "ms"),
		new LanguageLocale("Malayalam", "ml"),
		new LanguageLocale("Maltese", "mt"),
		new LanguageLocale("Marathi", "mr"),
		new LanguageLocale("Mongolian", "mn"),
		new LanguageLocale("Nepali", "ne"),
		new LanguageLocale("Northern Sami", "se"),
		new LanguageLocale("Norwegian Bokmål", "nb"),
		new LanguageLocale("Norwegian Nynorsk", "nn"),
		new LanguageLocale("Oriya", "or"),
		new LanguageLocale("Oromo", "om"),
		new LanguageLocale("Pashto", "ps"),
		new LanguageLocale("Persian", "fa"),
		new LanguageLocale("Persian (Afghanistan)", "fa_AF"),
		new LanguageLocale("Polish", "pl"),
		new LanguageLocale("Portuguese", "pt"),
		new LanguageLocale("Punjabi", "pa"),
		new LanguageLocale("Romanian", "ro"),
		new LanguageLocale("Russian", "ru"),
		new LanguageLocale("Serbian", "sr"),
		new LanguageLocale("Serbian (Latin)", "sr_Latn"),
		new LanguageLocale("Sinhala", "si"),
		new LanguageLocale("Slovak", "sk"),
		new LanguageLocale("Slovenian", "sl"),
		new LanguageLocale("Spanish", "es"),
		new LanguageLocale("Swahili", "sw"),
		new LanguageLocale("Swedish", "sv"),
		new LanguageLocale("Tamil", "ta"),
		new LanguageLocale("Telugu", "te"),
		new LanguageLocale("Thai", "th"),
		new LanguageLocale("Tibetan", "bo"),
		new LanguageLocale("Tongan", "to"),
		new LanguageLocale("Turkish", "tr"),
		new LanguageLocale("Ukrainian", "uk"),
		new LanguageLocale("Upper Sorbian", "hsb"),
		new LanguageLocale("Urdu", "ur"),
		new LanguageLocale("Uyghur", "ug"),
		new LanguageLocale("Vietnamese", "vi"),
		new LanguageLocale("Walser", "wae"),
		new LanguageLocale("Welsh", "cy"),
		new LanguageLocale("Yiddish", "yi"),
		new LanguageLocale("Yoruba", "yo"),
		new LanguageLocale("Zulu", "zu")
	};
}
