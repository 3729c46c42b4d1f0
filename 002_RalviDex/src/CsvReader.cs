/*
 * Splits text from a stream into rows of fields, one row per ReadFields call. The delimiter and
 * quote character can be set and default to comma and double quote. A quoted field may run across
 * physical lines; those lines are joined into one row, and each of them advances the offset
 * counter. The raw text of every field goes through TextHelpers.Unquote before it is returned.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

internal sealed class CsvReader
{
    private char delimiter;

    /// <summary>
    /// Index of the last physical line read. It starts at -1, so a one-line first row leaves it at
    /// 0.
    /// </summary>
    private int offset;

    private char quote;

    private readonly StreamReader reader;

    public CsvReader(Stream inputStream, Encoding encoding)
    {
        if (inputStream == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399411102));
        }

        if (encoding == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399411083));
        }

        this.SetDelimiter(',');
        this.SetQuote('"');
        this.reader = new StreamReader(inputStream, encoding);
        this.SetOffset(-1);
    }

    public List<string> ReadFields()
    {
        string text = this.reader.ReadLine();
        // Null means the end of the stream. An empty line gives an empty list instead, because the
        // loop body never runs.
        if (text == null)
        {
            return null;
        }

        StringBuilder sb = new StringBuilder(text);
        int num = this.GetOffset();
        this.SetOffset(num + 1);
        var list = new List<string>();
        bool flag = true;
        bool flag2 = false;
        int startIndex = 0;
        for (int i = 0; i < sb.Length; i++)
        {
            char c = sb[i];
            if (flag)
            {
                flag2 = c == this.GetQuote();
                flag = false;
            }
            else if (flag2 && c == this.GetQuote())
            {
                // Inside a quoted field, a doubled quote is stepped over as a pair and keeps the
                // field open; a single quote closes it.
                if (i + 1 < sb.Length && sb[i + 1] == this.GetQuote())
                {
                    i++;
                }
                else
                {
                    flag2 = false;
                }
            }

            if (!flag2 && c == this.GetDelimiter())
            {
                string text2 = TextHelpers.Unquote(sb.ToString(startIndex, i - startIndex), this.GetQuote());
                list.Add(text2);
                flag = true;
                startIndex = i + 1;
            }

            if (i == sb.Length - 1)
            {
                bool flag3 = true;
                if (flag2)
                {
                    // The line ended inside quotes, so the next line is appended after a looked-up
                    // string and the loop carries on over the longer buffer. At the end of the
                    // stream, the partial field is taken as it is.
                    string text3 = this.reader.ReadLine();
                    if (text3 != null)
                    {
                        num = this.GetOffset();
                        this.SetOffset(num + 1);
                        sb.Append(StringLookup.GetString(-1399676686));
                        sb.Append(text3);
                        flag3 = false;
                    }
                }

                if (flag3)
                {
                    // Whatever follows the last delimiter is the final field. For the line a,b,
                    // that is an empty string, which gives three fields.
                    var text4 = sb.ToString(startIndex, sb.Length - startIndex);
                    list.Add(TextHelpers.Unquote(text4, this.GetQuote()));
                }
            }
        }

        return list;
    }

    public void Close() => this.reader.Close();

    public char GetDelimiter() => this.delimiter;

    public void SetDelimiter(char value) => this.delimiter = value;

    public char GetQuote() => this.quote;

    public void SetQuote(char value) => this.quote = value;

    public int GetOffset() => this.offset;

    private void SetOffset(int value) => this.offset = value;
}
