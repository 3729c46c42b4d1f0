using System;

internal sealed class DiagnosticEntry
{
    private int index;
    private string path;
    private int line;
    private bool hasDetail;
    private string detail;
    private int column;
    private string source;
    private string code;
    private bool isWarning;
    private string hint;
    private string note;

    public DiagnosticEntry(int index)
    {
        SetIndex(index);
    }    
    
    public int Index()
    {
        return index;
    }

    private void SetIndex(int value)
    {
        index = value;
    }
    
    public string Path()
    {
        return path;
    }

    public void SetPath(string value)
    {
        path = value;
    }
    
    public int Line()
    {
        return line;
    }

    public void SetLine(int value)
    {
        line = value;
    }
    
    public bool HasDetail()
    {
        return hasDetail;
    }

    public void SetHasDetail(bool value)
    {
        hasDetail = value;
    }
    
    public string Detail()
    {
        return detail;
    }

    public void SetDetail(string value)
    {
        detail = value;
    }
    
    public int Column()
    {
        return column;
    }

    public void SetColumn(int value)
    {
        column = value;
    }
    
    public string Source()
    {
        return source;
    }

    public void SetSource(string value)
    {
        source = value;
    }
    
    public string Code()
    {
        return code;
    }

    public void SetCode(string value)
    {
        code = value;
    }
    
    public bool IsWarning()
    {
        return isWarning;
    }

    public void SetIsWarning(bool value)
    {
        isWarning = value;
    }
    
    public string Hint()
    {
        return hint;
    }

    public void SetHint(string value)
    {
        hint = value;
    }
    
    public string Note()
    {
        return note;
    }

    public void SetNote(string value)
    {
        note = value;
    }
    
    public string FormatLocation()
    {
        string location = string.Format(StringLookup.GetString(-1399772661), Path(), Line());
        if (HasDetail())
            location = string.Format(StringLookup.GetString(-1399772647), location, Detail());
        return location;
    }
}
