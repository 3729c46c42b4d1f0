/// <summary>
/// Holds one search result, whose fields can only be set inside the class. Hits are built through
/// the public constructor (text plus case sensitivity) or through five factory methods. Each
/// factory sets its own combination of fields: CreateFromText sets only the text; CreateNamed sets
/// label and text and marks the hit case-sensitive; CreateMatch sets text and the match flag;
/// CreateTagged sets label and tag and hides the hit; CreateRanged sets label, start and end and
/// marks it whole. The factories go through the private constructor, which sets label, text and tag
/// to empty strings, so any string they leave unset reads as empty. The public constructor skips
/// that step, so its label and tag stay null. Numbers start at 0 and flags start false unless a
/// factory sets them.
/// </summary>
sealed class SearchHit
{

    #region АТРИБУТЫ

    string label;

    long start;

    long end;

    bool whole;

    string text;

    bool match;

    bool caseSensitive;

    string tag;

    bool hidden;

    #endregion



    #region КОНСТРУКТОРЫ

    SearchHit()
    {
        SetLabel(string.Empty);
        SetText(string.Empty);
        SetTag(string.Empty);
    }

    public SearchHit(string text, bool caseSensitive)
    {
        SetText(text);
        SetCaseSensitive(caseSensitive);
    }

    public static SearchHit CreateFromText(string text)
    {
        SearchHit hit = new SearchHit();
        hit.SetText(text);
        return hit;
    }

    public static SearchHit CreateNamed(string label, string text)
    {
        SearchHit hit = new SearchHit();
        hit.SetText(text);
        hit.SetLabel(label);
        hit.SetCaseSensitive(true);
        return hit;
    }

    public static SearchHit CreateMatch(string text)
    {
        SearchHit hit = new SearchHit();
        hit.SetText(text);
        hit.SetMatch(true);
        return hit;
    }

    public static SearchHit CreateTagged(string label, string tag)
    {
        SearchHit hit = new SearchHit();
        hit.SetLabel(label);
        hit.SetTag(tag);
        hit.SetHidden(true);
        return hit;
    }

    public static SearchHit CreateRanged(string label, long start, long end)
    {
        SearchHit hit = new SearchHit();
        hit.SetLabel(label);
        hit.SetStart(start);
        hit.SetEnd(end);
        hit.SetWhole(true);
        return hit;
    }

    #endregion



    #region СВОЙСТВА ЭКЗЕМПЛЯРА

    public string GetLabel()
    {
        return label;
    }


    void SetLabel(string value)
    {
        label = value;
    }


    public long GetStart()
    {
        return start;
    }


    void SetStart(long value)
    {
        start = value;
    }


    public long GetEnd()
    {
        return end;
    }


    void SetEnd(long value)
    {
        end = value;
    }


    public bool IsWhole()
    {
        return whole;
    }


    void SetWhole(bool value)
    {
        whole = value;
    }


    public string GetText()
    {
        return text;
    }


    void SetText(string value)
    {
        text = value;
    }


    public bool IsMatch()
    {
        return match;
    }


    void SetMatch(bool value)
    {
        match = value;
    }


    public bool IsCaseSensitive()
    {
        return caseSensitive;
    }


    void SetCaseSensitive(bool value)
    {
        caseSensitive = value;
    }


    public string GetTag()
    {
        return tag;
    }


    void SetTag(string value)
    {
        tag = value;
    }


    public bool IsHidden()
    {
        return hidden;
    }


    void SetHidden(bool value)
    {
        hidden = value;
    }


    #endregion

}
