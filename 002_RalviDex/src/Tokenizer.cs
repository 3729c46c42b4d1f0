using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal sealed class RuleTokenizer
{
    private int _index;
    private int _lineIndex;
    private int _columnIndex;
    private readonly string _source;
    private readonly bool _skipDelimiters;
    private readonly Regex _newLineRegex;
    private readonly List<MatchRule2> _tokenizers;
    private Triplet _lastLocation;

    public RuleTokenizer(IEnumerable<MatchRule2> tokenizers, string source, bool skipDelimiters = false)
    {
        if (tokenizers == null)
        {
            throw new ArgumentNullException("tokenizers");
        }
        if (source == null)
        {
            throw new ArgumentNullException("source");
        }

        // The caller's rules are copied first and the two built-in rules appended after them, so
        // the built-ins are tried only when no caller rule matches.
        _tokenizers = new List<MatchRule2>(tokenizers)
            {
                new SecondaryTokenRule(),
                new RegexParser()
            };
        _source = source;
        _skipDelimiters = skipDelimiters;
        _newLineRegex = new Regex(@"\r\n|\r|\n", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        _index = 0;
        _lineIndex = 1;
        _columnIndex = 1;
    }

    public NamedItem3 NextToken()
    {
        NamedItem3 token = GetToken();
        // Exact type comparison, so subclasses of the skipped types are still returned.
        while (
            token != null &&
            (_skipDelimiters && (token.GetType() == typeof(TextTag) || token.GetType() == typeof(NotificationException)))
            )
        {
            token = GetToken();
        }
        return token;
    }

    private NamedItem3 GetToken()
    {
        NamedItem3 token = null;
        if (_source.Length > _index)
        {
            for (var i = 0; i < _tokenizers.Count && token == null; i++)
            {
                token = _tokenizers[i].Create(_source, _index);
            }
            if (token == null)
            {
                // The one-character fallback lets input that no rule recognises still advance.
                token = new NamedTextItem(_source.Substring(_index, 1));
            }
            // The location is taken before advancing, so it marks where the token starts.
            token.SetOwner(GetCurrentLocation());
            UpdateLocation(token.GetName());
            _index = _index + token.GetName().Length;
        }
        else
        {
            // Set each time a read is attempted past the end of input.
            _lastLocation = GetCurrentLocation();
        }
        return token;
    }

    private Triplet GetCurrentLocation()
    {
        return new Triplet(_index, _lineIndex, _columnIndex);
    }

    private void UpdateLocation(string s)
    {
        MatchCollection newLine = _newLineRegex.Matches(s);
        if (newLine.Count != 0)
        {
            _lineIndex += newLine.Count;
            Match lastMatch = newLine[newLine.Count - 1];
            // Column restarts after the last line break. For "ab\ncd" the last break is at 2 with
            // length 1, so the column is 5 - 3 + 1 = 3.
            _columnIndex = s.Length - (lastMatch.Index + lastMatch.Length) + 1;
        }
        else
        {
            _columnIndex += s.Length;
        }
    }

    public Triplet GetLastLocation()
    {
        return _lastLocation;
    }
}
