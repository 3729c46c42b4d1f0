/*
 * Static string helpers for line breaks, quoting, case, byte sizes and file encoding detection.
 * None of them keeps state. Truncate builds on FlattenNewlines and Indent builds on SplitLines.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

public class TextUtil
{
	public const string CrLf = "\r\n";

	public const string Lf = "\n";

	/// <summary>
	/// Counts LF characters plus one, so "a\nb" and "a\n" both give 2, and empty text gives 0.
	/// </summary>
	public static int CountLines(string text)
	{
		if (text == string.Empty)
		{
			return 0;
		}
		int count = 0;
		int index = 0;
		while (index != -1)
		{
			index = text.IndexOf("\n", index, StringComparison.InvariantCulture);
			if (index != -1)
			{
				count++;
				index++;
			}
		}
		return count + 1;
	}

	public static string FlattenNewlines(string text)
	{
		// CRLF is replaced first so the pair becomes one space, not two.
		return text.Replace(TextUtil.CrLf, " ").Replace("\r", " ").Replace("\n", " ");
	}

	/// <summary>
	/// Doubles each quote character and wraps the result, so "it's" with an apostrophe becomes
	/// 'it''s'.
	/// </summary>
	public static string QuoteWith(string text, char quoteChar)
	{
		StringBuilder stringBuilder = new StringBuilder();
		foreach (char c in text)
		{
			if (c == quoteChar)
			{
				stringBuilder.Append(new string(quoteChar, 2));
			}
			else
			{
				stringBuilder.Append(c);
			}
		}
		return quoteChar.ToString() + stringBuilder.ToString() + quoteChar.ToString();
	}

	public static string SingleQuote(string text)
	{
		return TextUtil.QuoteWith(text, '\'');
	}

	public static string DoubleQuote(string text)
	{
		return TextUtil.QuoteWith(text, '"');
	}

	public static string TrimTrailingSlashes(string text)
	{
		return text.TrimEnd(new char[]
		{
			'\\',
			'/'
		});
	}

	/// <summary>
	/// Acts only when both ends are the quote. Doubled quotes collapse before the outer ones are
	/// removed, so 'it''s' gives it's.
	/// </summary>
	public static string Unquote(string text, char quoteChar)
	{
		string result = text;
		if (result.Length > 1 && result[0] == quoteChar && result[result.Length - 1] == quoteChar)
		{
			result = result.Replace(new string(quoteChar, 2), new string(quoteChar, 1));
			result = result.Remove(0, 1);
			// Input of just two quotes is empty at this point, so there is no closing quote left
			// to remove.
			if (result.Length != 0)
			{
				result = result.Remove(result.Length - 1, 1);
			}
		}
		return result;
	}

	/// <summary>
	/// Small sizes are printed as the raw count. Larger ones get up to two decimals in KB or MB,
	/// e.g. 20000 gives 19.53KB.
	/// </summary>
	public static string FormatByteSize(long size)
	{
		string format;
		double arg;
		if (size < 16384L)
		{
			format = "{0}";
			arg = size;
		}
		else if (size < 8388608L)
		{
			format = "{0:0.##}KB";
			arg = size / 1024.0;
		}
		else
		{
			format = "{0:0.##}MB";
			arg = size / 1024.0 / 1024.0;
		}
		return string.Format(CultureInfo.InvariantCulture, format, new object[]
		{
			arg
		});
	}

	/// <summary>
	/// Picks an encoding from the file's leading byte signature and falls back to ASCII when none
	/// matches. Bytes beyond what was read stay zero.
	/// </summary>
	public static Encoding DetectEncoding(string path)
	{
		byte[] array = new byte[4];
		using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
		{
			fileStream.Read(array, 0, 4);
			fileStream.Close();
		}
		if (array[0] == 43 && array[1] == 47 && array[2] == 118)
		{
			return Encoding.UTF7;
		}
		if (array[0] == 239 && array[1] == 187 && array[2] == 191)
		{
			return Encoding.UTF8;
		}
		if (array[0] == 255 && array[1] == 254)
		{
			return Encoding.Unicode;
		}
		if (array[0] == 254 && array[1] == 255)
		{
			return Encoding.BigEndianUnicode;
		}
		if (array[0] == 0 && array[1] == 0 && array[2] == 254 && array[3] == 255)
		{
			return new UTF32Encoding(true, true);
		}
		return Encoding.ASCII;
	}

	public static string CapitalizeFirst(string text)
	{
		if (text.Length >= 1)
		{
			return text.Substring(0, 1).ToUpperInvariant() + text.Substring(1);
		}
		return text;
	}

	public static string TitleCase(string text)
	{
		StringBuilder stringBuilder = new StringBuilder();
		bool capitalizeNext = true;
		foreach (char c in text)
		{
			if (capitalizeNext)
			{
				stringBuilder.Append(new string(c, 1).ToUpperInvariant());
			}
			else
			{
				stringBuilder.Append(c);
			}
			// Only the first character and the characters after whitespace are uppercased: "a  b"
			// gives "A  B".
			capitalizeNext = char.IsWhiteSpace(c);
		}
		return stringBuilder.ToString();
	}

	public static string TrimLineBreaks(string text)
	{
		return text.TrimEnd(new char[]
		{
			'\r',
			'\n'
		});
	}

	public static string[] SplitLines(string text)
	{
		// CRLF is listed first so it splits as one break. A trailing break yields an empty last
		// element.
		return text.Split(new string[]
		{
			TextUtil.CrLf,
			"\r",
			"\n"
		}, StringSplitOptions.None);
	}

	/// <summary>
	/// Lines are rejoined with AppendLine, so breaks become Environment.NewLine and no trailing
	/// break is added.
	/// </summary>
	public static string Indent(string text, int spaces)
	{
		StringBuilder stringBuilder = new StringBuilder();
		string value = new string(' ', spaces);
		string[] lines = TextUtil.SplitLines(text);
		for (int i = 0; i < lines.Length; i++)
		{
			stringBuilder.Append(value + lines[i]);
			if (i != lines.Length - 1)
			{
				stringBuilder.AppendLine();
			}
		}
		return stringBuilder.ToString();
	}

	public static string Truncate(string text, int maxLength)
	{
		string flattened = TextUtil.FlattenNewlines(text);
		// A cut result is exactly maxLength long: "abcdefghij" with 8 gives "abcde...".
		if (flattened.Length > maxLength)
		{
			return flattened.Substring(0, maxLength - 3) + "...";
		}
		return flattened;
	}
}
