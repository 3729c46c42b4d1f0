/*
 * Immutable pair of a text and an optional hint, both exposed read-only.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

internal class HintedText
{
    private readonly string text;

    private readonly string hint;

    /// <summary>
    /// Nulls are rejected, so neither property needs a null check; the hint defaults to an empty
    /// string.
    /// </summary>
    internal HintedText(string text, string hint = "")
    {
        if (text == null) throw new ArgumentNullException("text");
        if (hint == null) throw new ArgumentNullException("hint");

        this.text = text;
        this.hint = hint;
    }

    internal string Text
    {
        get
        {
            return text;
        }
    }

    internal string Hint
    {
        get
        {
            return hint;
        }
    }
}
