/*
 * Static text utilities for counting, splitting and indenting lines, quoting with doubled quote
 * characters and removing such quotes, trimming path separators, formatting sizes, changing case,
 * and detecting an encoding from a byte-order mark. QuoteSingle, QuoteDouble, BacktickQuoter and
 * TabSeparatedWriter build on QuoteWith, and Indent builds on SplitLines.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

internal class StringHelper
{
	public const string CrLf = "\r\n";

	public const string Lf = "\n";

	public static int CountLines(string text)
	{
		// Counts LF characters and adds one, so a, LF, b, LF gives 3. The empty text is handled
		// apart and gives 0.
		if (text == string.Empty)
		{
			return 0;
		}
		int num = 0;
		int num2 = 0;
		while (num2 != -1)
		{
			num2 = text.IndexOf("\n", num2, StringComparison.InvariantCulture);
			if (num2 != -1)
			{
				num++;
				num2++;
			}
		}
		return num + 1;
	}

	public static string ReplaceNewlines(string text)
	{
		// CRLF is replaced first so it becomes one space; a lone CR or LF also becomes one space.
		return text.Replace(StringHelper.CrLf, " ").Replace("\r", " ").Replace("\n", " ");
	}

	/// <summary>
	/// Doubles each quote character inside the text, then wraps it: it's quoted with ' gives
	/// 'it''s'.
	/// </summary>
	public static string QuoteWith(string text, char quote)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		foreach (char c in text)
		{
			if (c == quote)
			{
				stringBuilder.Append(new string(quote, 2));
			}
			else
			{
				stringBuilder.Append(c);
			}
		}
		return quote.ToString() + stringBuilder.ToString() + quote.ToString();
	}

	public static string QuoteSingle(string text)
	{
		return StringHelper.QuoteWith(text, '\'');
	}

	public static string QuoteDouble(string text)
	{
		return StringHelper.QuoteWith(text, '"');
	}

	public static string TrimTrailingSeparators(string path)
	{
		// Removes every trailing slash or backslash: C:\dir\ gives C:\dir, and / gives an empty
		// result.
		return path.TrimEnd(new char[]
		{
			'\\',
			'/'
		});
	}

	public static string Unquote(string text, char quote)
	{
		string result = text;
		// Only text of two or more characters that starts and ends with the quote is changed.
		// Doubled quotes collapse before the outer pair is removed, so 'it''s' gives it's.
		if (result.Length > 1 && result[0] == quote && result[result.Length - 1] == quote)
		{
			result = result.Replace(new string(quote, 2), new string(quote, 1));
			result = result.Remove(0, 1);
			// For '' the collapse leaves one quote and the first Remove empties it, so this check
			// skips the second Remove.
			if (result.Length != 0)
			{
				result = result.Remove(result.Length - 1, 1);
			}
		}
		return result;
	}

	public static string FormatSize(long size)
	{
		string format;
		double num;
		// Sizes below 16384 bytes show the plain count, sizes below 8388608 show KB, and larger
		// ones show MB, with up to two decimals and no trailing zeros. Example: 20000 gives
		// 19.53KB.
		if (size < 16384L)
		{
			format = "{0}";
			num = size;
		}
		else if (size < 8388608L)
		{
			format = "{0:0.##}KB";
			num = size / 1024.0;
		}
		else
		{
			format = "{0:0.##}MB";
			num = size / 1024.0 / 1024.0;
		}
		return string.Format(CultureInfo.InvariantCulture, format, new object[]
		{
			num
		});
	}

	public static Encoding DetectEncoding(string fileName)
	{
		byte[] array = new byte[4];
		// FileShare.ReadWrite allows reading a file that another process holds open for writing;
		// any bytes not read stay zero.
		using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
		{
			fileStream.Read(array, 0, 4);
			fileStream.Close();
		}
		// Compares the leading bytes with the byte-order mark of each returned encoding in turn;
		// with no match, ASCII is returned.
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
		// Only the first character is upper-cased, with invariant rules; empty text is returned
		// unchanged.
		if (text.Length >= 1)
		{
			return text.Substring(0, 1).ToUpperInvariant() + text.Substring(1);
		}
		return text;
	}

	public static string ToTitleCase(string text)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		bool flag = true;
		// Upper-cases the first character and each character that follows whitespace, leaving the
		// rest alone: hello wORLD gives Hello WORLD.
		foreach (char c in text)
		{
			if (flag)
			{
				stringBuilder.Append(new string(c, 1).ToUpperInvariant());
			}
			else
			{
				stringBuilder.Append(c);
			}
			flag = char.IsWhiteSpace(c);
		}
		return stringBuilder.ToString();
	}

	public static string TrimNewlines(string text)
	{
		// Strips trailing CR and LF characters only; leading ones remain.
		return text.TrimEnd(new char[]
		{
			'\r',
			'\n'
		});
	}

	public static string[] SplitLines(string text)
	{
		// CRLF is listed first so it counts as one break. A trailing break yields a final empty
		// entry, so a, CRLF, b, LF gives a, b and an empty line.
		return text.Split(new string[]
		{
			StringHelper.CrLf,
			"\r",
			"\n"
		}, StringSplitOptions.None);
	}

	/// <summary>
	/// Prefixes every line, empty ones included, with count spaces and joins the lines with
	/// Environment.NewLine, so the original line endings are not kept.
	/// </summary>
	public static string Indent(string text, int count)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		string value = new string(' ', count);
		string[] array = StringHelper.SplitLines(text);
		for (int i = 0; i < array.Length; i++)
		{
			stringBuilder.Append(value + array[i]);
			if (i != array.Length - 1)
			{
				stringBuilder.AppendLine();
			}
		}
		return stringBuilder.ToString();
	}
}
