/*
 * Describes a match rule in one of three modes, a field name and value pair, match everything or
 * match nothing, plus a list of tags. Instances come from the three factory methods or the copying
 * constructor, since the parameterless constructor is private and fills Field mode with empty
 * strings and no tags. The tag list is returned live, so callers add tags directly.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal sealed class SearchCriteria
{
    private PrivilegeKind _mode;
    private string _fieldName;
    private string _fieldValue;
    private readonly List<string> _tags;

    private SearchCriteria()
    {
        SetMode(PrivilegeKind.Field);
        SetFieldName(string.Empty);
        SetFieldValue(string.Empty);
        _tags = new List<string>();
    }

    /// <summary>
    /// Builds its own tag list before CopyFrom so the copy doesn't share the source's list.
    /// </summary>
    internal SearchCriteria(SearchCriteria source)
    {
        _tags = new List<string>();
        CopyFrom(source);
    }

    internal void CopyFrom(SearchCriteria source)
    {
        SetMode(source.GetMode());
        SetFieldName(source.GetFieldName());
        SetFieldValue(source.GetFieldValue());
        GetTags().Clear();
        GetTags().AddRange(source.GetTags());
    }

    internal static SearchCriteria CreateMatchAll()
    {
        var result = new SearchCriteria();
        // Name and value stay empty strings in All and None modes.
        result.SetMode(PrivilegeKind.All);
        return result;
    }

    internal static SearchCriteria CreateMatchNone()
    {
        var result = new SearchCriteria();
        result.SetMode(PrivilegeKind.None);
        return result;
    }

    internal static SearchCriteria CreateFieldMatch(string fieldName, string fieldValue)
    {
        if (fieldName == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399447743));
        }

        if (fieldValue == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399447724));
        }

        var result = new SearchCriteria();
        result.SetMode(PrivilegeKind.Field);
        result.SetFieldName(fieldName);
        result.SetFieldValue(fieldValue);
        return result;
    }

    /// <summary>
    /// A null other throws NullReferenceException before any comparison is made.
    /// </summary>
    internal bool IsSameAs(SearchCriteria other)
    {
        return GetMode() == other.GetMode() && GetFieldName() == other.GetFieldName() && GetFieldValue() == other.GetFieldValue() &&
               SequenceEquality.SequenceEquals<string>(GetTags(), other.GetTags());
    }

    internal PrivilegeKind GetMode()
    {
        return _mode;
    }

    private void SetMode(PrivilegeKind value)
    {
        _mode = value;
    }

    /// <summary>
    /// Any mode other than the three known ones throws ArgumentOutOfRangeException.
    /// </summary>
    internal string ToDisplayString()
    {
        switch (GetMode())
        {
            case PrivilegeKind.Field:
                return StringLookup.GetString(-1399447713) + GetFieldName() + StringLookup.GetString(-1399447703) + GetFieldValue() +
                       StringLookup.GetString(-1399736620);
            case PrivilegeKind.All:
                return StringLookup.GetString(-1399448448);
            case PrivilegeKind.None:
                return StringLookup.GetString(-1399448426);
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    internal string GetFieldName()
    {
        return _fieldName;
    }

    private void SetFieldName(string value)
    {
        _fieldName = value;
    }

    internal string GetFieldValue()
    {
        return _fieldValue;
    }

    private void SetFieldValue(string value)
    {
        _fieldValue = value;
    }

    internal List<string> GetTags()
    {
        return _tags;
    }

    /// <summary>
    /// The separator is added only once the builder holds text, so tags a, b, c give a, separator,
    /// b, separator, c; an empty list gives an empty string; and a leading empty tag adds no
    /// separator, so tags empty and x give just x.
    /// </summary>
    internal string JoinTags()
    {
        var builder = new StringBuilder();
        foreach (var tag in GetTags())
        {
            if (builder.Length != 0)
            {
                builder.Append(StringLookup.GetString(-1399670167));
            }

            builder.Append(tag);
        }

        return builder.ToString();
    }
}
